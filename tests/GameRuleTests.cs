/*
 * Checks the rules that the game's jobs rest on. It covers which level, weapon and owned-rifle
 * combinations raise the recommended-weapon dialog, what completing a level pays and unlocks, and
 * which of fail and complete wins when both happen. It also covers how crows, the plane, sound
 * settings and saved progress behave. Each test starts a fresh run through Game.Start and drives
 * it with the same commands as the job tests; KillAll fires the bullets a level's crows need.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// The rules, branches and error paths that the game's jobs rest on.
/// </summary>
public class GameRuleTests
{
	/// <summary>
	/// TotalNoOfCrow is read after the level has loaded, so the loop covers that level's crows;
	/// Crow3 gets a second bullet because on level 2 it survives its first.
	/// </summary>
	static void KillAll()
	{
		for (int k = 1; k <= DummyTarget.TotalNoOfCrow; k++)
		{
			Shoot("Crow" + k);
			if (k == 3) Shoot("Crow3");
		}
	}

	[Theory]
	[InlineData(1, 0, "", false)]
	[InlineData(2, 0, "", true)]
	[InlineData(2, 1, "", false)]
	[InlineData(3, 1, "MK-16-RIFLE=1", false)]
	[InlineData(4, 1, "SMK-XS38=1", false)]
	[InlineData(4, 1, "", true)]
	[InlineData(5, 3, "KSVK-SNIPER-RIFLE=1", false)]
	[InlineData(6, 1, "KSVK-SNIPER-RIFLE=1", true)]
	[InlineData(5, 2, "", true)]
	[InlineData(5, 1, "MK-16-RIFLE=1", true)]
	[InlineData(6, 2, "MK-16-RIFLE=1", false)]
	public void The_recommended_weapon_dialog_depends_on_level_weapon_and_owned_rifles(int level, int weapon, string owned, bool dialog)
	{
		// Start turns spaces into line breaks, so an owned rifle becomes its own "key=1" line;
		// with owned empty only an empty trailing line is added.
		Start("UnlockLevel=6 " + owned);
		ShopController.weaponNumber = weapon;
		Do("playBtnClickedMenu");
		MenuController.selectedLevel = level;
		Do("playBtnClickedLevel");
		// Exactly one of the dialog and the loading panel shows. For example, level 4 with weapon
		// 1 shows the dialog unless SMK-XS38 is owned.
		Assert.Equal(dialog, Active("RecommendedWeaponDlg"));
		Assert.Equal(!dialog, Active("LoadingPanel"));
		if (dialog)
		{
			// A second play click gets past the dialog to the loading panel.
			Do("playBtnClickedLevel");
			Assert.False(Active("RecommendedWeaponDlg"));
			Assert.True(Active("LoadingPanel"));
		}
	}

	[Fact]
	public void A_level_above_the_unlocked_one_loads_nothing()
	{
		// Selecting level 3 with only level 2 unlocked brings up neither loading panel nor game
		// play, even after 1.5 seconds and with a rifle owned.
		Start("UnlockLevel=2 MK-16-RIFLE=1");
		ShopController.weaponNumber = 1;
		Do("playBtnClickedMenu");
		MenuController.selectedLevel = 3;
		Do("playBtnClickedLevel");
		Wait(1.5f);
		Assert.False(Active("LoadingPanel"));
		Assert.False(Active("Canvas_GamePlay"));
	}

	[Theory]
	[InlineData(2, 2, "$1500", 3)]
	[InlineData(3, 3, "$2000", 4)]
	[InlineData(5, 4, "$2500", 5)]
	[InlineData(5, 5, "$3500", 6)]
	[InlineData(6, 6, "$4000", 6)]
	public void Completing_a_level_pays_its_reward_and_unlocks_only_from_the_highest_level_up_to_6(int unlocked, int level, string reward, int unlockedAfter)
	{
		// Starting cash of 100 makes the saved total the reward plus 100. Unlocked 5 with level 4
		// pays $2500, saves 2600 and leaves UnlockLevel at 5. Level 6 stays at 6, shows the
		// last-level panel and logs no completion ad.
		Start("UnlockLevel=" + unlocked + " totalCash=100");
		PlayLevel(level);
		KillAll();
		// Nine seconds cover the delay before the complete panel and the time until the score text
		// shows the reward.
		Wait(9);
		Assert.Equal(reward, Text("ScoreText"));
		Assert.Equal((100 + int.Parse(reward.Substring(1))).ToString(), Saved("totalCash"));
		Assert.Equal(unlockedAfter.ToString(), Saved("UnlockLevel"));
		Assert.Equal(level == 6, Active("Panel_CompleteLast"));
		Assert.Equal(level != 6, Active("Panel_Complete"));
		Assert.Equal(level == 6 ? 0 : 1, Logged("Ads: level complete"));
	}

	[Fact]
	public void A_fail_after_completion_is_ignored()
	{
		Start();
		PlayLevel(1);
		KillAll();
		// The bullet is fired and put on the plane only after the complete panel is up; two
		// seconds later that panel remains and no fail panel shows.
		Wait(3.2f);
		Do("tap 20 20");
		Do("hit Airplane AS_Bullet(Clone)");
		Wait(2);
		Assert.True(Active("Panel_Complete"));
		Assert.False(Active("Panel_Fail"));
	}

	[Fact]
	public void A_completion_after_a_fail_is_ignored()
	{
		Start();
		PlayLevel(1);
		// With 0.1 seconds left the level fails within 0.2 seconds; killing every crow afterwards
		// must not complete it, and no totalCash line is written, so Saved returns null.
		GamePlayBtnHandler.TotalTimeGiven = 0.1f;
		Wait(0.2f);
		Assert.True(Active("Panel_Fail"));
		KillAll();
		Wait(4);
		Assert.False(Active("Panel_Complete"));
		Assert.Null(Saved("totalCash"));
	}

	[Fact]
	public void A_move_when_hit_crow_flies_on_at_the_first_bullet_and_dies_at_the_second()
	{
		Start("UnlockLevel=2");
		PlayLevel(2);
		// PointB's position is read before the shot. After the first bullet the crow logs
		// "!IsMoveWhenHit", stays alive, leaves the bullet in the scene and gets closer to PointB
		// within a second.
		Vector3 pointB = Obj("Crow3_PointB").transform.position;
		Shoot("Crow3");
		Assert.Equal(1, Logged("!IsMoveWhenHit"));
		Assert.False(Get<DummyTarget>("Crow3").isDead);
		Assert.NotNull(GameObject.Find("AS_Bullet(Clone)"));
		float far = (pointB - Obj("Crow3").transform.position).magnitude;
		Wait(1);
		Assert.True((pointB - Obj("Crow3").transform.position).magnitude < far);

		// The bullet left from the first shot makes the second hit, which kills the crow, disables
		// its patrol and counts one of three.
		Do("hit Crow3 AS_Bullet(Clone)");
		Assert.True(Get<DummyTarget>("Crow3").isDead);
		Assert.False(Get<PatrolBehavior>("Crow3").enabled);
		Assert.Equal("1 / 3", Text("Text_killed"));
	}

	[Fact]
	public void The_plane_kills_a_crow_without_score_and_terrain_removes_it_after_4_seconds()
	{
		Start();
		PlayLevel(1);
		// A crow killed by the plane falls but adds no score and is not counted.
		Do("hit Crow2 Airplane");
		Assert.True(Get<Animation>("Crow2").IsPlaying("inAirDeathGoToFall"));
		Assert.False(Get<PatrolBehavior>("Crow2").enabled);
		Assert.Equal(0, DummyTarget.score);
		Assert.Equal("0 / 2", Text("Text_killed"));
		Do("hit Crow1 Terrain");
		// A crow lying on the terrain is still there at 3.8 seconds and gone by 4.1.
		Wait(3.8f);
		Assert.NotNull(Obj("Crow1"));
		Wait(0.3f);
		Assert.Null(Obj("Crow1"));
	}

	[Fact]
	public void A_sitting_crow_cycles_its_idle_clips_until_it_dies()
	{
		Start();
		// The menu crow starts on idle1, is on idle2 after 5.1 seconds, and is back on idle1 ten
		// seconds later.
		Animation menuCrow = Get<Animation>("MenuCrow");
		Assert.True(menuCrow.IsPlaying("idle1"));
		Wait(5.1f);
		Assert.True(menuCrow.IsPlaying("idle2"));
		Wait(10);
		Assert.True(menuCrow.IsPlaying("idle1"));
		PlayLevel(1);
		Shoot("Crow1");
		// Six seconds after the kill the grounded death clip still plays, so the idle cycle does
		// not come back after death.
		Wait(6);
		Assert.True(Get<Animation>("Crow1").IsPlaying("groundedDeath"));
	}

	[Fact]
	public void A_bullet_on_the_plane_explodes_it_and_fails_the_level_and_terrain_plays_its_sound()
	{
		Start();
		PlayLevel(1);
		Do("tap 20 20");
		// Contact is called directly with the fired bullet; the explosion clone sits exactly at
		// the plane and its sound is logged once.
		EngineHost.Contact(Obj("Airplane"), GameObject.Find("AS_Bullet(Clone)"));
		Assert.Equal(Obj("Airplane").transform.position, Obj("FireExplosion(Clone)").transform.position);
		Assert.Equal(1, Logged("Audio: ExplosionSound at (0.00, 0.00, 0.00)"));
		Wait(1.5f);
		Assert.Equal("You Hit the Plane", Text("FailedReasonText"));
		Assert.True(Active("FailedDueToPlaneCrash"));
		Assert.False(Active("FailedDueToCrowHit"));
		// Terrain contact on the plane plays its sound once and sets PlaneCollider.PlaneSound to
		// 1.
		Do("hit Airplane Terrain");
		Assert.Equal(1, Logged("Audio: AirplaneSound at (0.00, 0.00, 0.00)"));
		Assert.Equal(1, PlaneCollider.PlaneSound);
	}

	[Fact]
	public void Restart_replays_the_level_afresh_and_next_opens_the_list_on_the_next_level()
	{
		Start();
		PlayLevel(1);
		Shoot("Crow1");
		// Restart resets the counter and leaves a single LevelCrows1 clone, with the shot crow
		// active again.
		Do("restartBtnClicked");
		Assert.Equal("0 / 2", Text("Text_killed"));
		Assert.Single(EngineHost.SceneObjects().FindAll(o => o.name == "LevelCrows1(Clone)"));
		Assert.True(Active("Crow1"));

		KillAll();
		Wait(3.2f);
		// Next on the complete panel opens the level list with level 2 selected; the menu button
		// on the fail panel returns to the menu.
		Do("nextBtnClickedlevelComplete");
		Assert.True(Active("Panel_Level"));
		Assert.False(Active("Canvas_GamePlay"));
		Assert.Equal(2, MenuController.selectedLevel);

		PlayLevel(1);
		GamePlayBtnHandler.TotalTimeGiven = 0.1f;
		Wait(0.2f);
		Do("menuBtnClicked");
		Assert.True(Active("Panel_Menu"));
		Assert.False(Active("Canvas_GamePlay"));
	}

	[Fact]
	public void Escape_closes_settings_then_the_level_list_then_the_store()
	{
		Start();
		Do("settingBtnClicked");
		Do("key Escape");
		Assert.False(Active("SettingDialog"));
		Assert.True(Active("Panel_Menu"));
		Do("playBtnClickedMenu");
		Do("key Escape");
		Assert.False(Active("Panel_Level"));
		Assert.True(Active("Panel_Menu"));
		Do("playBtnClickStore");
		Do("key Escape");
		Assert.False(Active("StorePanel"));
		Assert.False(Active("QuitDialog"));
	}

	[Fact]
	public void The_store_interstitial_shows_on_every_visit_once_a_level_was_completed()
	{
		Start();
		PlayLevel(1);
		KillAll();
		Wait(3.2f);
		Do("menuBtnClicked");
		// After one completed level, two store visits log two interstitials.
		Do("playBtnClickStore");
		Do("backBtnClickLevels");
		Do("playBtnClickStore");
		Wait(0.3f);
		Assert.Equal(2, Logged("Ads: interstitial"));
	}

	[Fact]
	public void Pause_keeps_drags_from_aiming()
	{
		Start();
		PlayLevel(1);
		Do("pauseBtnClicked");
		Quaternion paused = Obj("Player").transform.rotation;
		// The rotations are compared as strings, which round their components.
		Do("drag 50 0");
		Assert.Equal(paused.ToString(), Obj("Player").transform.rotation.ToString());
	}

	[Fact]
	public void Sound_settings_survive_a_restart_and_silence_death_and_crow_sounds()
	{
		Start();
		Do("soundToggleBtnClicked");
		Do("musicToggleBtnClicked");
		// The first run's saved file is fed into a new Start, so the second run reads the
		// switched-off settings.
		Start(File.ReadAllText(PrefsFile));
		Assert.False(Get<AudioSource>("Sound").isPlaying);
		Do("settingBtnClicked");
		Assert.True(Active("SoundOff"));
		Assert.True(Active("MusicOff"));
		Do("crossBtnClickSettingDialog");
		PlayLevel(1);
		Shoot("Crow1");
		// With effects off, eight seconds after a kill no crow death or caw line is logged.
		Wait(8);
		Assert.DoesNotContain(EngineHost.Log, l => l.StartsWith("Audio: Crow"));
	}

	[Fact]
	public void Start_reads_saved_progress_and_prefdel_wipes_it_first()
	{
		Start("UnlockLevel=4 RemoveAds=0 totalCash=900");
		Assert.Equal(4, staticGameValue.UnlockLevel);
		Assert.False(Active("RemoveAdsBtn"));
		Assert.Equal("$900", Text("CashText"));

		// setup sets PrefDel before the first frame, so the saved progress is wiped and the
		// defaults are written back.
		Start("UnlockLevel=4 RemoveAds=0 totalCash=900", () => Get<staticGameValue>("StaticGameValue").PrefDel = true);
		Assert.Equal(1, staticGameValue.UnlockLevel);
		Assert.Equal("1", Saved("UnlockLevel"));
		Assert.Equal("1", Saved("RemoveAds"));
		Assert.Equal("$0", Text("CashText"));
	}

	[Fact]
	public void Death_sounds_alternate_between_the_two_clips()
	{
		Start("UnlockLevel=2");
		PlayLevel(2);
		Shoot("Crow1");
		Shoot("Crow2");
		// Crow1's death logs CrowDeath1, and Crow2's death afterwards logs CrowDeath2.
		int first = EngineHost.Log.FindIndex(l => l.StartsWith("Audio: CrowDeath1"));
		int second = EngineHost.Log.FindIndex(l => l.StartsWith("Audio: CrowDeath2"));
		Assert.True(first >= 0 && second > first);
	}
}
