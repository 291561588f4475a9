/*
 * Runs each of the game's jobs end to end through the Game helpers. Each test calls Start for a
 * fresh run, optionally with saved "key=value" prefs, then drives the scene with text commands
 * through Do, Wait and Frames. It checks objects by name, logged engine lines, static fields and
 * the prefs file. Start restores every static and gives the run its own prefs file, so tests never
 * see each other's progress. Time passes in 0.02-second frames, so timing checks assert a window
 * rather than an exact instant.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>
/// One test for each job of the game, run from the example's scene with its commands.
/// </summary>
public class GameJobTests
{
	[Fact]
	public void G1_start_shows_the_menu_with_one_crow_and_asks_for_the_banner()
	{
		// With empty prefs the run must write its defaults, so UnlockLevel and RemoveAds read back
		// "1" from the file this run created.
		Start();
		Assert.Equal("1", Saved("UnlockLevel"));
		Assert.Equal("1", Saved("RemoveAds"));
		Assert.True(Active("Panel_Menu"));
		Assert.False(Active("Canvas_GamePlay"));
		Assert.False(Active("Player"));
		// Exactly one MenuCrows clone is expected after Start's three frames.
		Assert.Single(EngineHost.SceneObjects().FindAll(o => o.name == "MenuCrows(Clone)"));
		Assert.True(Active("RemoveAdsBtn"));
		Assert.Equal("$0", Text("CashText"));
		Assert.True(Get<AudioSource>("Sound").isPlaying);
		Assert.Equal("MenuMusic", Get<AudioSource>("Sound").clip.name);
		// The banner is not yet shown after Start's frames, but is shown 0.3 seconds later.
		Assert.False(AdsManager.Instance.banner);
		Wait(0.3f);
		Assert.True(AdsManager.Instance.banner);
	}

	[Fact]
	public void G2_level_list_selects_pages_and_goes_back()
	{
		// With UnlockLevel=3 the list opens on level 3: Lock3 is hidden and Lock4 still shows.
		Start("UnlockLevel=3");
		Do("playBtnClickedMenu");
		Assert.True(Active("Panel_Level"));
		Assert.False(Active("Panel_Menu"));
		Assert.Equal(3, MenuController.selectedLevel);
		Assert.False(Obj("Lock3").activeSelf);
		Assert.True(Obj("Lock4").activeSelf);

		// Called on the component directly with a level number; the chosen button gets full alpha
		// and the others 0.5.
		Menu.levelBtnClicked(2);
		Assert.Equal(2, MenuController.selectedLevel);
		Assert.True(Active("NextBtn"));
		Assert.Equal(1f, Get<Image>("LevelBtn2").color.a);
		Assert.Equal(0.5f, Get<Image>("LevelBtn1").color.a);
		// locked_levels hides NextBtn even though it showed just before.
		Do("locked_levels");
		Assert.False(Active("NextBtn"));

		Do("nextlevelsbtnclick");
		Assert.True(Active("Page2"));
		Assert.False(Active("Page1"));
		Do("prevlevelsbtnclick");
		Assert.True(Active("Page1"));
		Assert.False(Active("Page2"));

		Do("backBtnClickLevels");
		Assert.True(Active("Panel_Menu"));
		Assert.False(Active("Panel_Level"));
		// Going back to the menu shows the banner again within 1.5 seconds.
		Wait(1.5f);
		Assert.True(AdsManager.Instance.banner);
	}

	[Fact]
	public void G3_settings_toggles_save_and_silence_effects_and_music()
	{
		Start();
		Do("settingBtnClicked");
		Assert.True(Active("SettingDialog"));
		Assert.True(Active("SoundOn"));
		Assert.True(Active("MusicOn"));

		Do("soundToggleBtnClicked");
		// The toggle changes both the static read at run time and the saved SoundEffects value, so
		// the choice outlives the run.
		Assert.Equal(0, MyAudioSettings.soundEffects);
		Assert.Equal("0", Saved("SoundEffects"));
		Assert.True(Active("SoundOff"));
		Assert.False(Active("SoundOn"));

		Do("musicToggleBtnClicked");
		Assert.Equal("0", Saved("BackgroundSound"));
		Assert.True(Active("MusicOff"));
		Assert.False(Get<AudioSource>("Sound").isPlaying);

		// Effects were switched off just above, so closing the dialog must add no click line; the
		// count is taken before the close and compared after it.
		int clicks = Logged("Audio: ButtonClick at (0.00, 0.00, 0.00)");
		Do("crossBtnClickSettingDialog");
		Assert.False(Active("SettingDialog"));
		Assert.True(Active("Panel_Menu"));
		Assert.Equal(clicks, Logged("Audio: ButtonClick at (0.00, 0.00, 0.00)"));
	}

	[Fact]
	public void G4_escape_opens_the_quit_dialog_no_undoes_it_and_yes_quits()
	{
		Start();
		// Escape on the menu opens the quit dialog in place: no scene load is logged, the menu
		// hides, music stops and the large native ad shows.
		Do("key Escape");
		Assert.True(Active("QuitDialog"));
		Assert.DoesNotContain(EngineHost.Log, l => l.StartsWith("Application: load scene"));
		Assert.False(Active("Panel_Menu"));
		Assert.False(Get<AudioSource>("Sound").isPlaying);
		Assert.True(AdsManager.Instance.largeNativeAd);
		// The quit ad line is logged once within 0.3 seconds, not at the key press itself.
		Wait(0.3f);
		Assert.Equal(1, Logged("Ads: quit"));

		Do("noBtnClickedQuitDialog");
		Assert.False(Active("QuitDialog"));
		Assert.True(Active("Panel_Menu"));
		Assert.True(Get<AudioSource>("Sound").isPlaying);
		Assert.False(AdsManager.Instance.largeNativeAd);

		// Escape then Yes sets the engine's QuitRequested flag.
		Do("key Escape");
		Do("yesBtnClickedQuitDialog");
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void G5_share_and_more_games_go_to_the_share_sheet_and_the_store_page()
	{
		Start();
		Do("shareBtnClicked");
		// Both links are matched by path fragment only: share goes through the share sheet's log
		// line, more games through an opened URL.
		Assert.Contains(EngineHost.Log, l => l.StartsWith("Share: ") && l.Contains("store/apps/details?id="));
		Do("moreBtnClicked");
		Assert.Contains(EngineHost.Log, l => l.StartsWith("Application: open ") && l.Contains("store/apps/developer?id="));
	}

	[Fact]
	public void G6_store_shows_its_models_and_the_interstitial_on_the_first_visit_only()
	{
		Start();
		Do("playBtnClickStore");
		Assert.True(Active("StorePanel"));
		Assert.True(Active("StoreCamera"));
		Assert.True(Active("StoreModels"));
		Assert.False(Active("Environment"));
		Assert.True(Active("TempLoading"));
		// Within three seconds the temporary loading panel hides and one interstitial is logged.
		Wait(3);
		Assert.False(Active("TempLoading"));
		Assert.Equal(1, Logged("Ads: interstitial"));

		Do("backBtnClickLevels");
		Assert.True(Active("Environment"));
		Assert.False(Active("StorePanel"));
		// A second store visit in the same run must not log another interstitial; the count is
		// still 1 after 0.5 seconds.
		Do("playBtnClickStore");
		Wait(0.5f);
		Assert.Equal(1, Logged("Ads: interstitial"));

		// The recommended-weapon dialog's back button closes it and leaves the store models shown.
		Do("backBtnRecommendedWeaponDlg");
		Assert.False(Active("RecommendedWeaponDlg"));
		Assert.True(Active("StoreModels"));
	}

	[Fact]
	public void G7_playing_level_1_places_the_player_and_spawns_its_crows()
	{
		Start();
		PlayLevel(1);
		Assert.True(Active("Tower1"));
		Assert.True(Active("Canvas_GamePlay"));
		Assert.False(Active("Canvas_Menu"));
		Assert.False(Active("LoadingPanel"));
		Transform player = Obj("Player").transform;
		// The player stands exactly at PlayerPosition1 and faces PlayerLookAt1; the look vector is
		// normalised by hand to compare with transform.forward.
		Assert.Equal(Obj("PlayerPosition1").transform.position, player.position);
		Vector3 look = Obj("PlayerLookAt1").transform.position - player.position;
		Assert.Equal(look / look.magnitude, player.forward);
		// Level 1 has two crows, in the counter text and in DummyTarget.TotalNoOfCrow.
		Assert.Equal("0 / 2", Text("Text_killed"));
		Assert.Equal(2, DummyTarget.TotalNoOfCrow);
		Assert.True(Active("LevelCrows1(Clone)"));
		// The range allows for the countdown having run during PlayLevel's 1.1-second wait and the
		// frames around it.
		Assert.InRange(GamePlayBtnHandler.TotalTimeGiven, 58.5f, 60f);
	}

	[Fact]
	public void G8_the_timer_counts_down_blinks_under_12_seconds_and_fails_at_zero()
	{
		Start();
		PlayLevel(1);
		// 75.5 seconds shows as "01:15": 75 seconds is one minute and 15 seconds, and the half
		// second is dropped.
		GamePlayBtnHandler.TotalTimeGiven = 75.5f;
		Frames(1);
		Assert.Equal("01:15", Text("TimeText"));

		// Below 12 seconds the text blinks: one second later its colour differs and is either red
		// or white.
		GamePlayBtnHandler.TotalTimeGiven = 11.5f;
		Frames(1);
		Color first = Get<Text>("TimeText").color;
		Wait(1);
		Assert.NotEqual(first, Get<Text>("TimeText").color);
		Assert.Contains(Get<Text>("TimeText").color, new[] { Color.red, Color.white });

		// Eleven more seconds use up the 11.5 left, so the fail panel shows with the time-out
		// reason.
		Wait(11);
		Assert.True(Active("Panel_Fail"));
		Assert.Equal("Time is Out", Text("FailedReasonText"));
		Assert.True(Active("FailedDueToTimeOut"));
		// The fail ad is logged once, within a second of the fail.
		Wait(1);
		Assert.Equal(1, Logged("Ads: level fail"));
	}

	[Fact]
	public void G9_a_bullet_kills_a_crow_once_and_the_bird_is_removed_later()
	{
		Start();
		PlayLevel(1);
		// The kill plays the grounded death clip, adds 25 to the score, counts one of two, removes
		// the bullet and plays CrowDeath1 once.
		Shoot("Crow1");
		Assert.True(Get<Animation>("Crow1").IsPlaying("groundedDeath"));
		Assert.Equal(25, DummyTarget.score);
		Assert.Equal("1 / 2", Text("Text_killed"));
		Assert.Null(GameObject.Find("AS_Bullet(Clone)"));
		Assert.Equal(1, Logged("Audio: CrowDeath1 at (0.00, 0.00, 0.00)"));

		// A second bullet on the dead crow changes nothing: score and death count stay as they
		// were.
		Shoot("Crow1");
		Assert.Equal(25, DummyTarget.score);
		Assert.Equal(1, DummyTarget.noOfDeath);

		// Crow2 plays the in-air death clip instead; ten seconds on, Crow1's body is gone from the
		// scene.
		Shoot("Crow2");
		Assert.True(Get<Animation>("Crow2").IsPlaying("inAirDeathGoToFall"));
		Wait(10);
		Assert.Null(Obj("Crow1"));
	}

	[Fact]
	public void G10_killing_the_last_crow_completes_the_level_pays_and_unlocks()
	{
		Start();
		PlayLevel(1);
		Shoot("Crow1");
		Shoot("Crow2");
		// The complete panel appears between 2.8 and 3.2 seconds after the last kill.
		Wait(2.8f);
		Assert.False(Active("Panel_Complete"));
		Wait(0.4f);
		Assert.True(Active("Panel_Complete"));
		Assert.False(Active("Panel_GamePlay"));
		// Five seconds later the $1000 reward shows and is saved, and level 2 is unlocked both in
		// the static and in the prefs file.
		Wait(5);
		Assert.Equal("$1000", Text("ScoreText"));
		Assert.Equal("1000", Saved("totalCash"));
		Assert.Equal(2, staticGameValue.UnlockLevel);
		Assert.Equal("2", Saved("UnlockLevel"));
	}

	[Fact]
	public void G11_the_plane_lands_and_a_crow_on_it_fails_the_level()
	{
		Start();
		PlayLevel(1);
		Vector3 before = Obj("Airplane").transform.position;
		Wait(0.5f);
		Assert.NotEqual(before, Obj("Airplane").transform.position);

		// A crow touching the plane switches to Camera1 at once and fails the level within two
		// seconds with the collision reason.
		Do("hit Airplane Crow1");
		Assert.True(Active("Camera1"));
		Wait(2);
		Assert.True(Active("Panel_Fail"));
		Assert.Equal("Crow Collided with the Plane", Text("FailedReasonText"));
		Assert.True(Active("FailedDueToCrowHit"));
	}

	[Fact]
	public void G12_pause_stops_time_and_pause_to_menu_returns_through_the_loading_panel()
	{
		Start();
		PlayLevel(1);
		// timeScale is checked only after a 0.4-second wait; resume puts it back to 1 and shows
		// the game play panel again.
		Do("pauseBtnClicked");
		Assert.True(Active("Panel_Pause"));
		Wait(0.4f);
		Assert.Equal(0f, Time.timeScale);
		Do("resumeBtnClicked");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Active("Panel_GamePlay"));

		// During play Escape toggles pause instead of opening the quit dialog: the menu stays
		// inactive, a second Escape resumes, and no quit ad is logged.
		Do("key Escape");
		Assert.True(Active("Panel_Pause"));
		Assert.False(Obj("Panel_Menu").activeSelf);
		Wait(0.4f);
		Do("key Escape");
		Assert.True(Active("Panel_GamePlay"));
		Assert.False(Obj("QuitDialog").activeSelf);
		Assert.Equal(0, Logged("Ads: quit"));

		Do("pauseBtnClicked");
		Wait(0.4f);
		// Pause to menu passes through the loading panel, which is gone after 1.1 seconds, and
		// leaves timeScale at 1.
		Do("pause_toMenu");
		Assert.True(Active("LoadingPanel"));
		Wait(1.1f);
		Assert.True(Active("Panel_Menu"));
		Assert.False(Active("Canvas_GamePlay"));
		Assert.False(Active("LoadingPanel"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void G13_a_rewarded_video_adds_1000_cash_once()
	{
		// Saved cash of 2500 plus the 1000 reward gives 3500 in the file and in the cash label,
		// and GetReward is written back as "false".
		Start("totalCash=2500");
		Do("rewardedVideoFtn");
		Frames(5);
		Assert.Equal("3500", Saved("totalCash"));
		Assert.Equal("false", Saved("GetReward"));
		Assert.Equal("$3500", Text("CashText"));
	}

	[Fact]
	public void G14_crow_sounds_repeat_during_play_and_stop_in_the_menu()
	{
		Start();
		PlayLevel(1);
		// Eight seconds of play log at least one caw and leave PlayCrowSound_2 scheduled; after
		// returning to the menu nothing is scheduled.
		Wait(8);
		Assert.True(Logged("Audio: CrowCaw1 at (0.00, 0.00, 0.00)") >= 1);
		Assert.True(PlaySound.instance.IsInvoking("PlayCrowSound_2"));
		Do("pauseBtnClicked");
		Wait(0.4f);
		Do("pause_toMenu");
		Wait(1.1f);
		Assert.False(PlaySound.instance.IsInvoking());
	}

	[Fact]
	public void G15_the_chosen_weapon_is_shown_and_zoom_works_for_weapon_0_only()
	{
		Start();
		// Set directly, the weapon number is applied on the next frame: only Weapon2 is active,
		// and Weapon0 is hidden through its renderer rather than its active flag.
		ShopController.weaponNumber = 2;
		Frames(1);
		Assert.True(Obj("Weapon2").activeSelf);
		Assert.False(Obj("Weapon1").activeSelf);
		Assert.False(Obj("Weapon3").activeSelf);
		Assert.False(Get<MeshRenderer>("Weapon0").enabled);
		Assert.False(Get<Button>("ZoomBtn").enabled);

		ShopController.weaponNumber = 0;
		Frames(1);
		Assert.True(Get<MeshRenderer>("Weapon0").enabled);
		Assert.True(Get<Button>("ZoomBtn").enabled);
	}

	[Fact]
	public void G16_a_drag_turns_the_player_from_the_level_start_rotation()
	{
		Start();
		PlayLevel(1);
		// originalRotation is the static rotation recorded at level start; a 50-unit horizontal
		// drag must turn the player 10 degrees about up, applied after that rotation.
		Quaternion start = FPSController.originalRotation;
		Do("drag 50 0");
		Vector3 expected = start * Quaternion.AngleAxis(10, Vector3.up) * Vector3.forward;
		Assert.Equal(expected, Obj("Player").transform.forward);
	}

	[Fact]
	public void G17_old_level_select_loads_unlocked_scenes_only()
	{
		// In the older level-select scene with L2=1, the tap at (450, 250) loads scene 3, sets
		// levelTemp to 1 and shows the activity indicator. The tap at (700, 250) loads nothing,
		// and Escape loads scene 0.
		Start("L2=1", scene: Scene.BuildLevels);
		Do("tap 450 250");
		Assert.Equal(1, Logged("Application: load scene 3"));
		Assert.Equal(1, FireButtonScript.levelTemp);
		Assert.Equal(1, Logged("Handheld: activity indicator"));
		Do("tap 700 250");
		Assert.Equal(0, Logged("Application: load scene 4"));
		Do("key Escape");
		Assert.Equal(1, Logged("Application: load scene 0"));
	}

	[Theory]
	[InlineData(4, 200, 6)]
	[InlineData(6, 750, 8)]
	public void The_old_level_select_second_row_opens_its_own_levels_from_one_count_below(int count, int x, int scene)
	{
		Start("L2=" + count, scene: Scene.BuildLevels);
		// The neighbour 250 pixels to the right is tapped first and must load nothing. For count 4
		// and x 200: (450, 500) must not load scene 7, then (200, 500) loads scene 6 and sets
		// levelTemp to 4.
		Do("tap " + (x + 250) + " 500");
		Do("tap " + x + " 500");
		Assert.Equal(0, Logged("Application: load scene " + (scene + 1)));
		Assert.Equal(1, Logged("Application: load scene " + scene));
		Assert.Equal(scene - 2, FireButtonScript.levelTemp);
	}

	[Fact]
	public void G18_contact_logs_print_their_messages()
	{
		Start();
		// Terrain contact logs both the trigger line and the collision line on CollisionDetect;
		// ActivateEnemies logs its own line.
		Do("hit CollisionDetect Terrain");
		Assert.Equal(1, Logged("OnTrigger Enter on CollisionDetect"));
		Assert.Equal(1, Logged("Collision Detect on CollisionDetect"));
		Do("hit ActivateEnemies Terrain");
		Assert.Equal(1, Logged("Box on Collision"));
	}
}
