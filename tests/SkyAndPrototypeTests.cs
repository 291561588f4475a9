/*
 * Exercises the sky and prototype-crow scripts in the game's scene. It covers the sky's clock,
 * calendar, day phases, season swaps, temperature and rain, then the billboard, bullet firing,
 * touch panning and the flying and colliding crows. Private phase flags and a private camera field
 * are read by reflection. Colour progress is measured with Distance, so the checks test which way
 * colours move rather than exact values.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// One test for each job of the sky and prototype crow scripts, then the sky's rules.
/// </summary>
public class SkyAndPrototypeTests
{
	/// <summary>
	/// Looked up on every use, since each Start builds a new scene with a new SkyProject.
	/// </summary>
	static SkyProject sky { get { return Get<SkyProject>("SkySphere"); } }

	/// Starts with the weather off, so that no rain takes over the colours by chance.
	static void StartSky(System.Action setup = null)
	{
		Start(setup: () => { sky.Weather.weatherInGame = false; setup?.Invoke(); });
	}

	/// <summary>
	/// Returns the first of the four private phase flags that is set, or null if none is.
	/// </summary>
	static string Phase()
	{
		foreach (string phase in new[] { "sunRise", "day", "sunSet", "night" })
			if ((bool)typeof(SkyProject).GetField(phase, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sky)) return phase;
		return null;
	}

	/// <summary>
	/// Sum of the absolute red, green and blue differences; alpha is ignored.
	/// </summary>
	static float Distance(Color a, Color b) { return System.Math.Abs(a.r - b.r) + System.Math.Abs(a.g - b.g) + System.Math.Abs(a.b - b.b); }

	[Fact]
	public void S1_the_sky_starts_at_a_spring_sunrise_and_runs_its_clock_colours_and_sun()
	{
		StartSky();
		Assert.Same(sky, SkyProject.instance);
		Assert.Equal(FogMode.Linear, RenderSettings.fogMode);
		Assert.Equal(400, RenderSettings.fogEndDistance);
		// The clock starts at 7:45 on day 21 of month 3, in the sunrise phase, with the
		// temperature between 8 and 18.
		Assert.Equal(7, sky.ActualTimeGame.hour);
		Assert.Equal(45, sky.ActualTimeGame.minutes);
		Assert.Equal(3, sky.ActualTimeGame.month);
		Assert.Equal(21, sky.ActualTimeGame.days);
		Assert.InRange(sky.Temperature.actualTemperature, 8, 18);
		Assert.Equal(CameraClearFlags.SolidColor, Get<Camera>("CameraOfSky").clearFlags);
		Assert.True(Get<GUITexture>("SpringSplash").enabled);
		Assert.Equal("sunRise", Phase());
		Assert.True(Get<GUITexture>("SpringSplash").color.a > 0);

		Vector3 sun = Obj("SunLight").transform.position;
		float far = Distance(SkyProject.topColor, sky.ColorsOfTheDay.SunRiseColors.sunRiseColorTop);
		// Two seconds of frames move the clock two minutes and bring the top colour nearer the
		// sunrise top colour, while the sun rises and the moon stays hidden.
		Wait(2);
		Assert.Equal(47, sky.ActualTimeGame.minutes);
		Assert.True(Distance(SkyProject.topColor, sky.ColorsOfTheDay.SunRiseColors.sunRiseColorTop) < far);
		Assert.True(Obj("SunLight").transform.position.y > sun.y);
		Assert.False(Obj("Moon").activeSelf);
		Color[] colors = Get<MeshFilter>("SkySphere").sharedMesh.colors;
		// Mesh colour 1 must sit 40 percent of the way from the top colour to the bottom colour.
		Assert.Equal(Color.Lerp(SkyProject.topColor, SkyProject.bottomColor, 0.4f), colors[1]);
		Wait(6);
		// The splash is off after eight seconds in all.
		Assert.False(Get<GUITexture>("SpringSplash").enabled);
	}

	[Fact]
	public void The_phase_switches_at_7_45_8_30_20_45_and_21_30_and_the_moon_rises_at_night()
	{
		StartSky();
		string[] expected = { "day", "sunSet", "night", "sunRise" };
		int[,] switches = { { 8, 30 }, { 20, 45 }, { 21, 30 }, { 7, 45 } };
		for (int i = 0; i < 4; i++)
		{
			string before = Phase();
			sky.ActualTimeGame.hour = switches[i, 0];
			// Each switch is approached from 55 seconds into the minute before it: one frame must
			// leave the phase unchanged and five more must change it, in the order day, sunset,
			// night, sunrise.
			sky.ActualTimeGame.minutes = switches[i, 1] - 1;
			sky.ActualTimeGame.seconds = 55;
			Frames(1);
			Assert.Equal(before, Phase());
			Frames(5);
			Assert.Equal(expected[i], Phase());
			if (expected[i] == "night")
			{
				Vector3 moon = Obj("Moon").transform.position;
				Frames(5);
				Assert.True(Obj("Moon").activeSelf);
				Assert.NotEqual(moon, Obj("Moon").transform.position);
			}
		}
		Assert.False(Obj("Moon").activeSelf);
	}

	[Fact]
	public void The_calendar_rolls_seconds_into_minutes_hours_days_months_and_years()
	{
		StartSky();
		timeGame time = sky.ActualTimeGame;
		// One frame from 23:59:59 on day 30 of month 12 rolls seconds, minutes, hour and day to 0,
		// the month to 1 and the year to the asserted value.
		time.seconds = 59;
		time.minutes = 59;
		time.hour = 23;
		time.days = 30;
		time.month = 12;
		Frames(1);
		Assert.Equal(new[] { 0, 0, 0, 0, 2025 }, new[] { (int)time.seconds, time.minutes, time.hour, time.days, time.year });
		Assert.Equal(1, time.month);
	}

	[Fact]
	public void A_summer_start_takes_its_temperature_from_the_summer_range()
	{
		StartSky(() =>
		{
			sky.SeasonsTime = seasonsTime.Summer;
			// Minimum and maximum are both 30, so the start temperature is exactly 30 whatever
			// value is picked in the range.
			sky.Temperature.SummerTemperature.SunRiseTemperatureSummer.minimumSummer = 30;
			sky.Temperature.SummerTemperature.SunRiseTemperatureSummer.maximumSummer = 30;
		});
		Assert.Equal(30, sky.Temperature.actualTemperature);
	}

	[Fact]
	public void Without_a_moon_the_sun_still_moves_by_day()
	{
		// Both the moon reference and its flag are cleared, so the sun has to move without a moon.
		StartSky(() => { sky.LightSettings.Moon = null; sky.LightSettings.moonInGame = false; });
		Vector3 sun = Obj("SunLight").transform.position;
		Frames(5);
		Assert.True(Obj("SunLight").transform.position.y > sun.y);
	}

	[Fact]
	public void A_season_date_swaps_the_terrain_grass_textures_trees_and_splash()
	{
		StartSky();
		// A date of day 21 of month 6 switches the grass colour, ground texture, tree prefab and
		// splash to summer on the next frame.
		sky.ActualTimeGame.month = 6;
		sky.ActualTimeGame.days = 21;
		Frames(1);
		TerrainData data = Terrain.activeTerrain.terrainData;
		Assert.Equal(sky.Seasons.Summer.grassColorHealthySummer, data.detailPrototypes[0].healthyColor);
		Assert.Equal("SummerGround", data.splatPrototypes[0].texture.name);
		Assert.Equal("SummerTree", data.treePrototypes[0].prefab.name);
		Assert.True(Get<GUITexture>("SummerSplash").enabled);
	}

	[Theory]
	[InlineData(40, true)]
	[InlineData(0, false)]
	public void Rain_falls_when_the_chance_comes_up_and_the_temperature_fits(float maximumTemperature, bool rains)
	{
		// Plain Start keeps the weather on. The two cases differ only in the light-rain maximum
		// temperature: at 40 rain falls at rate 800 and the sun light goes off, at 0 neither
		// happens.
		Start(setup: () =>
		{
			sky.Weather.RainSettings.SpringRain.rainPercentage = 100;
			sky.Weather.RainSettings.SpringRain.rainTypePercentage = -1;
			sky.Weather.RainSettings.SpringRain.LightRain.maximumTemperature = maximumTemperature;
		});
		Wait(1.5f);
		Assert.Equal(rains ? 800 : 0, Get<ParticleSystem>("Rain").emissionRate);
		Assert.Equal(!rains, Obj("SunLight").activeSelf);
		Assert.Equal(rains, SkyProject.rainlight);
	}

	[Theory]
	[InlineData(seasonsTime.Spring)]
	[InlineData(seasonsTime.Winter)]
	public void Rain_that_the_next_phase_rolls_off_stops_and_gives_the_sun_back(seasonsTime season)
	{
		weather.seasonRain rain = null;
		Start(setup: () =>
		{
			sky.SeasonsTime = season;
			rain = season == seasonsTime.Spring ? sky.Weather.RainSettings.SpringRain : sky.Weather.RainSettings.WinterRain;
			rain.rainPercentage = 100;
			rain.rainTypePercentage = -1;
		});
		Wait(1.5f);
		Assert.False(Obj("SunLight").activeSelf);
		// With the rain chance lowered to -1 and the clock five seconds before 8:30, ten frames
		// bring the day phase; its roll ends the rain and turns the sun back on, in spring and in
		// winter alike.
		rain.rainPercentage = -1;
		sky.ActualTimeGame.hour = 8;
		sky.ActualTimeGame.minutes = 29;
		sky.ActualTimeGame.seconds = 55;
		Frames(10);
		Assert.Equal("day", Phase());
		Assert.Equal(0, Get<ParticleSystem>("Rain").emissionRate);
		Assert.True(Obj("SunLight").activeSelf);
	}

	[Fact]
	public void S2_billboard_takes_the_sky_camera_and_the_halo_draws_behind_the_moon()
	{
		StartSky();
		// mainCamera2 is private and read by reflection; both it and the static billboardCamera
		// must be MainCamera.
		object camera = typeof(Billboard).GetField("mainCamera2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Get<Billboard>("Billboard"));
		Assert.Same(Get<Camera>("MainCamera"), camera);
		Assert.Same(Get<Camera>("MainCamera"), SkyProject.billboardCamera);
		// The halo's material must have render queue 1000.
		Assert.Equal(1000, Obj("MoonHalo").renderer.material.renderQueue);
	}

	[Fact]
	public void S3_fire_shoots_a_bullet_clone_from_the_gun_along_its_forward()
	{
		Start();
		PlayLevel(1);
		Transform gun = Obj("Gun").transform;
		Do("tap 20 20");
		GameObject bullet = GameObject.Find("AS_Bullet(Clone)");
		Rigidbody body = bullet.GetComponent<Rigidbody>();
		Assert.Equal(gun.position, bullet.transform.position);
		// The bullet starts at the gun with velocity forward times 600*2*0.02; after one
		// 0.02-second frame it has moved by velocity times 0.02.
		Assert.Equal(gun.forward * (600 * 2 * 0.02f), body.velocity);
		Frames(1);
		Assert.Equal(gun.position + body.velocity * 0.02f, bullet.transform.position);
		// A second tap elsewhere still leaves a single bullet clone in the scene.
		Do("tap 600 100");
		Assert.Equal(1, EngineHost.SceneObjects().FindAll(o => o.name == "AS_Bullet(Clone)").Count);
	}

	[Fact]
	public void S4_a_drag_pans_the_touch_object_against_the_finger()
	{
		Start();
		Do("drag 10 -20");
		// A drag of (10, -20) moves TouchPan to (-1, 2, 0): a tenth of the drag, with the sign
		// reversed.
		Assert.Equal(new Vector3(-1, 2, 0), Obj("TouchPan").transform.position);
	}

	[Fact]
	public void S5_a_hit_crow_sets_the_others_flying()
	{
		Start();
		PlayLevel(1);
		Assert.True(Get<Animation>("alwaysflying").IsPlaying("fly"));
		Vector3 one = Obj("flying01").transform.position, three = Obj("flying03").transform.position;
		Do("tap 20 20");
		// Hitting flying03 makes flying01 and flying02 fly and move within half a second, while
		// flying03 stays where it was.
		Do("hit flying03 AS_Bullet(Clone)");
		Wait(0.5f);
		Assert.True(Get<Animation>("flying01").IsPlaying("fly"));
		Assert.True(Get<Animation>("flying02").IsPlaying("fly"));
		Assert.NotEqual(one, Obj("flying01").transform.position);
		Assert.Equal(three, Obj("flying03").transform.position);
	}

	[Fact]
	public void Flying02_takes_off_the_others_on_a_bullet_alone_and_flying03_stops_past_51_8()
	{
		Start();
		PlayLevel(1);
		// Terrain contact on flying02 does not set flying01 flying; only a bullet does.
		Do("hit flying02 Terrain");
		Wait(0.5f);
		Assert.False(Get<Animation>("flying01").IsPlaying("fly"));
		Do("tap 20 20");
		Do("hit flying02 AS_Bullet(Clone)");
		Wait(3);
		Assert.True(Get<Animation>("flying01").IsPlaying("fly"));
		// Flying03 passes x 51.8 and then keeps the same x over the next second.
		Assert.True(Obj("flying03").transform.position.x > 51.8f);
		float x = Obj("flying03").transform.position.x;
		Wait(1);
		Assert.Equal(x, Obj("flying03").transform.position.x);
	}

	[Fact]
	public void Flying04_idles_at_x_51()
	{
		Start();
		Assert.True(Get<Animation>("flying04").IsPlaying("fly"));
		// Flying04 flies at start and within three seconds idles with x between 51 and 51.1.
		Wait(3);
		Assert.True(Get<Animation>("flying04").IsPlaying("idle1"));
		Assert.InRange(Obj("flying04").transform.position.x, 51f, 51.1f);
	}

	[Fact]
	public void A_bullet_drops_the_collision_crow_which_sinks_and_is_destroyed_after_4_seconds()
	{
		Start();
		PlayLevel(1);
		Do("tap 20 20");
		Do("hit collision AS_Bullet(Clone)");
		// The bullet logs "collision Detected" and starts the floor-hit clip; the crow sinks over
		// a second and is destroyed, with its log line, by about four seconds.
		Assert.Equal(1, Logged("collision Detected"));
		Assert.True(Get<Animation>("collision").IsPlaying("inAirDeathHitTheFloor"));
		float y = Obj("collision").transform.position.y;
		Wait(1);
		Assert.True(Obj("collision").transform.position.y < y);
		Wait(3.1f);
		Assert.Null(Obj("collision"));
		Assert.Equal(1, Logged("Destroy-----"));
	}
}
