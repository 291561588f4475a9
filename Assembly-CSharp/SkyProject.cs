/*
 * Runs a sky sphere's day and night cycle, calendar, seasons, rain and season splash screens from
 * one MonoBehaviour. Awake sets the clock, the date and the first temperature for the chosen
 * starting phase and season, then builds a camera that draws only the sky layer. Each FixedUpdate
 * then runs Fades, a SplashUpdate coroutine, Calendar, the sun and moon paths, SkyPhases,
 * MeshColors and SeasonsGame, in that order. SkyPhases reads the clock and the season flags that
 * SeasonsGame writes, and blends sky, fog, light, ambient and cloud colors toward per-phase
 * targets while switching rain on or off. MeshColors then paints the static topColor and
 * bottomColor onto the sky mesh.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class SkyProject : MonoBehaviour {
	
	[System.NonSerialized]
	public static SkyProject instance;
	
	/// <summary>
	/// Ends of the sky gradient. Being static, they are shared by every SkyProject. SkyPhases
	/// blends them toward phase or rain targets and MeshColors writes them into vertex colors. They
	/// start as (0,0,0,0), so the first blend begins from transparent black.
	/// </summary>
	[System.NonSerialized]
	public static Color topColor;
	[System.NonSerialized]
	public static Color bottomColor;
	
	/// <summary>
	/// Tracked fog color. SkyPhases blends from this value and then also writes the result to
	/// RenderSettings.fogColor, so a fog color set in the scene is never used as a starting point.
	/// The first blend starts from (0,0,0,0).
	/// </summary>
	[System.NonSerialized]
	public static Color fogColor;
	
	
	/// <summary>
	/// Blend factors for the phase blocks in SkyPhases. Each block adds deltaTime divided by a
	/// blend time and then resets them to 0 at its end, so the factor used on any step is just
	/// deltaTime / blendTime. For example, a 0.02 s step with a blend time of 5 gives 0.004, which
	/// closes 0.4% of the remaining gap per step and leaves about 37% of it after 5 seconds. A
	/// blend time of 0 gives an infinite factor; the Lerp calls clamp it to 1, so the value snaps
	/// to its target.
	/// </summary>
	float timeLerp= 0; //Color
	float timeLerpFog = 0; 
	float timeLerpIntensity = 0;
	
	float timeLerpSunColors= 0;
	float timeLerpCloudsColors= 0;
	float timeLerpAmbientLight= 0;
	
	
	/// <summary>
	/// The rain factors follow the same per-step rule, using the light and heavy rain blend times;
	/// they drive the sky and ambient colors while it rains.
	/// </summary>
	float timeLerpLightRain= 0;
	float timeLerpHeavyRain = 0;
	float timeLerpRain= 0;
	/// <summary>
	/// Factor for the sun sprite tint in Fades. The sunrise block in SkyPhases also adds to it
	/// after Fades has reset it, so the two contributions add up during sunrise.
	/// </summary>
	float timeLerpSun= 0;
	float timeLerpSunHorizon= 0;
	
	
	/// <summary>
	/// All six are overwritten in Awake from the starting _TintColor of the sun and horizon
	/// materials. Only the alpha differs between the three pairs, and Fades blends toward one pair
	/// per phase.
	/// </summary>
	Color sunColor= new Color(0.2f,0.3f,0.4f,0.5f); // blendtime sun
	Color sunHorizonColor= new Color(0.2f,0.3f,0.4f,0.5f); // blendtime sun						
	Color sunColor2= new Color(0.2f,0.3f,0.4f,0.5f); // blendtime sun						
	Color sunHorizonColor2= new Color(0.2f,0.3f,0.4f,0.5f); // blendtime sun						
	Color sunColor3= new Color(0.2f,0.3f,0.4f,0.5f); // blendtime sun
	Color sunHorizonColor3= new Color(0.2f,0.3f,0.4f,0.5f); // blendtime sun	
	
	/// <summary>
	/// Created and configured once in Awake; nothing else in this class touches it afterwards.
	/// </summary>
	GameObject cameraOfSky;
	
	/// <summary>
	/// Fade state shared by all four season splash textures. alpha is the current opacity; Lerping
	/// is true while fading in and false while holding or fading out.
	/// </summary>
	float alpha;
	bool Lerping = true; //splash screens
	/// <summary>
	/// Stays true for the whole run of one SplashUpdate, including its WaitForSeconds. While it is
	/// true, FixedUpdate does not start an overlapping coroutine.
	/// </summary>
	bool splashUpdating; // one SplashUpdate at a time, so a hold waits once
	
	/// <summary>
	/// frac is the sun's progress along its arc and the Slerp factor in SunTrajectory. Awake
	/// presets it for Day and Sunset starts, and MoonTrajectory zeroes it at night. frac2 is the
	/// moon's counterpart, and SunTrajectory zeroes it during the daytime phases.
	/// </summary>
	float frac; 
	float frac2;
	
	float rainFade;
	 
	/// <summary>
	/// Game seconds the sun takes to cross its arc. SunTrajectory adds deltaTime * timeSpeed /
	/// divTime to frac while Calendar adds deltaTime * timeSpeed seconds, so frac reaches 1 after
	/// about divTime game seconds at any speed. The initial 33000 is about 9.2 game hours.
	/// SkyPhases replaces it with 25000 or 52000 when timeSpeed falls below 1000 or 500.
	/// </summary>
	float divTime = 33000;
	
	/// <summary>
	/// Found by scene path in Awake and tinted in Fades, so the SkySphere hierarchy has to keep
	/// exactly these object names.
	/// </summary>
	GameObject sunTex;
	GameObject sunHorizonTex;
	
	//optional variables
	public bool stopColors; 
	/// <summary>
	/// Switches that make SkyPhases skip one kind of blend. The rain code sets stopColors,
	/// stopSunColor and stopAmbient while it rains and clears them when a roll gives no rain.
	/// stopSunIntensity, stopFog and stopClouds are not changed anywhere in this class.
	/// </summary>
	public bool stopSunColor;
	public bool stopSunIntensity;
	public bool stopAmbient;
	public bool stopFog;
	public bool stopClouds;
	
	
	
	/// <summary>
	/// Latches for SeasonsGame. Each is set on the first step of its season's start day, so the
	/// terrain swap and the splash happen once. It is cleared again when another season starts.
	/// </summary>
	bool oneTimeFunction; //seasons and splashScreens
	bool oneTimeFunction2;
	bool oneTimeFunction3;
	bool oneTimeFunction4;
	bool oneTimeFunction5;
	
	
	/// <summary>
	/// Latches for SkyPhases. Each phase rolls its rain numbers and temperature on its first step
	/// only. It also clears the other phases' latches, so the next visit to any phase rolls again.
	/// </summary>
	bool oneTimeSunRise;
	bool oneTimeDay;
	bool oneTimeSunSet;
	bool oneTimeNight;
	
	/// <summary>
	/// The current season as SkyPhases sees it. Only SeasonsGame sets these, and only when the
	/// calendar hits a season's start month and day with seasonsInGame on. Until then all four stay
	/// false, so phase temperature rolls and rain are both skipped.
	/// </summary>
	bool SpringTimeCheck;
	bool SummerTimeCheck;
	bool AuttumTimeCheck;
	bool WinterTimeCheck;
	
	bool oneTimeRain;
	
	
	[System.NonSerialized]
	public static bool rainlight;
	
	[System.NonSerialized]
	public static bool rainheavy;

	/// <summary>
	/// Starting phase only: Awake reads it to set the clock. The running phase is held in the four
	/// bools below.
	/// </summary>
	public phaseOfTheDay PhaseOfTheDay= phaseOfTheDay.Sunrise; 
	bool sunRise;
	bool day;
	bool sunSet;
	bool night;

	/// <summary>
	/// Starting season only: Awake uses it to set the date, the first temperature and the splash.
	/// Later seasons come from SeasonsGame matching dates.
	/// </summary>
	public seasonsTime SeasonsTime= seasonsTime.Spring; 

	/// <summary>
	/// Calendar limits. A field that reaches its limit triggers a carry. As a result months run 1
	/// to 12, days 0 to 30, hours 0 to 23, and minutes and seconds 0 to 59.
	/// </summary>
	int yearInMonths= 13; 
	int monthInDays= 31;
	int dayInHours= 24; 
	int hourInMinutes= 60; 
	int minuteInSeconds= 60;
	
	/// <summary>
	/// Copied from GeneralSettings.mainCamera in Awake; nothing in this class reads it.
	/// </summary>
	[System.NonSerialized]
	public static Camera billboardCamera;
	
	/// <summary>
	/// Inspector settings groups. Awake, FixedUpdate and the methods it calls dereference them
	/// without null checks.
	/// </summary>
	public generalSettings GeneralSettings;	
	
	public colorsDay ColorsOfTheDay;
	public lightSettings LightSettings;
	public fogSettings FogSettings;
	public cloudSettings CloudSettings;
	public seasons Seasons;
	public splashScreen SplashScreens;
	public temperature Temperature;
	public weather Weather;
	/// <summary>
	/// Running clock and date. Calendar advances it; SkyPhases and SeasonsGame read it. timeSpeed
	/// sets how many game seconds pass per real second.
	/// </summary>
	public timeGame ActualTimeGame;
	
	/// <summary>
	/// Phase start times: sunrise 7:45, day 8:30, sunset 20:45 and night 21:30. Awake also copies
	/// them into the clock so the starting phase begins at once.
	/// </summary>
	private int sunRiseHour = 7;
	private int sunRiseMinutes = 45;
	
	private int dayHour = 8;
	private int dayMinutes = 30;
	
	private int sunSetHour = 20;
	private int sunSetMinutes = 45;
	
	private int nightHour = 21;
	private int nightMinutes = 30;
	

	
	/// <summary>
	/// Prepares one run. It logs setup problems, captures the sun tints, sets the fog mode, puts
	/// the clock, date and temperature at the chosen starting phase and season, and builds the sky
	/// camera. Unity calls Awake before the first FixedUpdate, and everything that FixedUpdate
	/// reads first is set here.
	/// </summary>
	public virtual void Awake() {
		//lightSystem INIT
		//Helpers
		Helpers();
		//SunSettings
		sunTex = GameObject.Find("/SkySphere/Sun & Moon/SunLight/Sun");
		// A leading slash makes GameObject.Find match from the scene root, so SkySphere must be a
		// top-level object.
		sunHorizonTex = GameObject.Find("/SkySphere/Sun & Moon/SunLight/Sun/SunHorizon");
		//color down
		sunColor = new Color(sunTex.renderer.material.GetColor("_TintColor").r, sunTex.renderer.material.GetColor("_TintColor").g, sunTex.renderer.material.GetColor("_TintColor").b,0);
		// Three target tints come from the same starting tint. The first pair keeps the RGB with
		// alpha 0 (night), the second keeps the full tint (sunrise and sunset), and the third
		// gives the sun alpha 0.8 and the horizon alpha 0 (day).
		sunHorizonColor = new Color(sunHorizonTex.renderer.material.GetColor("_TintColor").r, sunHorizonTex.renderer.material.GetColor("_TintColor").g, sunHorizonTex.renderer.material.GetColor("_TintColor").b,0);
		
		//color up
		sunColor2 = new Color(sunTex.renderer.material.GetColor("_TintColor").r, sunTex.renderer.material.GetColor("_TintColor").g, sunTex.renderer.material.GetColor("_TintColor").b,sunTex.renderer.material.GetColor("_TintColor").a);
		sunHorizonColor2 = new Color(sunHorizonTex.renderer.material.GetColor("_TintColor").r, sunHorizonTex.renderer.material.GetColor("_TintColor").g, sunHorizonTex.renderer.material.GetColor("_TintColor").b,sunHorizonTex.renderer.material.GetColor("_TintColor").a);
	
		//Day color
		sunColor3 = new Color(sunTex.renderer.material.GetColor("_TintColor").r, sunTex.renderer.material.GetColor("_TintColor").g, sunTex.renderer.material.GetColor("_TintColor").b, 0.8f);
		sunHorizonColor3 = new Color(sunHorizonTex.renderer.material.GetColor("_TintColor").r, sunHorizonTex.renderer.material.GetColor("_TintColor").g, sunHorizonTex.renderer.material.GetColor("_TintColor").b,0);
	
	
		//FogMode at INIT! 
		//Linear
		if (FogSettings.ModeOfTheFog == modeOfTheFog.Linear && FogSettings.dinamicFog == true) {
			// The fog mode is set only while dinamicFog is on; otherwise the scene's own fog
			// settings stay as they are. Linear fog uses the start and end distances, and both
			// exponential modes use density.
			RenderSettings.fogMode = FogMode.Linear;
			RenderSettings.fogStartDistance = FogSettings.startDistance; 
			RenderSettings.fogEndDistance= FogSettings.endDistance;
		}
		//Exponential
		if (FogSettings.ModeOfTheFog == modeOfTheFog.Exponential && FogSettings.dinamicFog == true) {
			RenderSettings.fogMode = FogMode.Exponential;
			RenderSettings.fogDensity = FogSettings.density;
		}
		//Exp2
		if (FogSettings.ModeOfTheFog == modeOfTheFog.Exp2 && FogSettings.dinamicFog == true) {
			RenderSettings.fogMode = FogMode.ExponentialSquared;
			RenderSettings.fogDensity = FogSettings.density;
		}
		
		//phaseOfTheDay INIT!
		//Sunrise
		if (PhaseOfTheDay == phaseOfTheDay.Sunrise) {
			// The clock starts at the phase's start time, so the first SkyPhases call passes that
			// phase's hour-and-minute test.
			ActualTimeGame.hour = sunRiseHour;
			ActualTimeGame.minutes = sunRiseMinutes;
			// The temperature is rolled here because SkyPhases rolls on the first step before
			// SeasonsGame has set any season flag. That first roll therefore changes only the rain
			// numbers, and this value stands for the whole first phase.
			if (SeasonsTime == seasonsTime.Spring) Temperature.actualTemperature= Random.Range(Temperature.SpringTemperature.SunRiseTemperatureSpring.minimumSpring, Temperature.SpringTemperature.SunRiseTemperatureSpring.maximumSpring);
			if (SeasonsTime == seasonsTime.Summer) Temperature.actualTemperature= Random.Range(Temperature.SummerTemperature.SunRiseTemperatureSummer.minimumSummer, Temperature.SummerTemperature.SunRiseTemperatureSummer.maximumSummer);
			if (SeasonsTime == seasonsTime.Auttumn) Temperature.actualTemperature= Random.Range(Temperature.AuttumTemperature.SunRiseTemperatureAuttum.minimumAuttum, Temperature.AuttumTemperature.SunRiseTemperatureAuttum.maximumAuttum);
			if (SeasonsTime == seasonsTime.Winter) Temperature.actualTemperature= Random.Range(Temperature.WinterTemperature.SunRiseTemperatureWinter.minimumWinter, Temperature.WinterTemperature.SunRiseTemperatureWinter.maximumWinter);
		}
		//Day
		if (PhaseOfTheDay == phaseOfTheDay.Day) {
			ActualTimeGame.hour = dayHour;
			ActualTimeGame.minutes = dayMinutes; 
			// Starts the sun part way along its arc instead of at the sunrise helper, since frac
			// is the factor SunTrajectory slerps by.
			frac= 0.05454542f;
			if (SeasonsTime == seasonsTime.Spring) Temperature.actualTemperature= Random.Range(Temperature.SpringTemperature.DayTemperatureSpring.minimumSpring, Temperature.SpringTemperature.DayTemperatureSpring.maximumSpring);
			if (SeasonsTime == seasonsTime.Summer) Temperature.actualTemperature= Random.Range(Temperature.SummerTemperature.DayTemperatureSummer.minimumSummer, Temperature.SummerTemperature.DayTemperatureSummer.maximumSummer);
			if (SeasonsTime == seasonsTime.Auttumn) Temperature.actualTemperature= Random.Range(Temperature.AuttumTemperature.DayTemperatureAuttum.minimumAuttum, Temperature.AuttumTemperature.DayTemperatureAuttum.maximumAuttum);
			if (SeasonsTime == seasonsTime.Winter) Temperature.actualTemperature= Random.Range(Temperature.WinterTemperature.DayTemperatureWinter.minimumWinter, Temperature.WinterTemperature.DayTemperatureWinter.maximumWinter);
		}
		//Sunet
		if (PhaseOfTheDay == phaseOfTheDay.Sunset) {
			ActualTimeGame.hour = sunSetHour;
			ActualTimeGame.minutes = sunSetMinutes;
			if (SeasonsTime == seasonsTime.Spring) Temperature.actualTemperature= Random.Range(Temperature.SpringTemperature.SunSetTemperatureSpring.minimumSpring, Temperature.SpringTemperature.SunSetTemperatureSpring.maximumSpring);
			if (SeasonsTime == seasonsTime.Summer) Temperature.actualTemperature= Random.Range(Temperature.SummerTemperature.SunSetTemperatureSummer.minimumSummer, Temperature.SummerTemperature.SunSetTemperatureSummer.maximumSummer);
			if (SeasonsTime == seasonsTime.Auttumn) Temperature.actualTemperature= Random.Range(Temperature.AuttumTemperature.SunSetTemperatureAuttum.minimumAuttum, Temperature.AuttumTemperature.SunSetTemperatureAuttum.maximumAuttum);
			if (SeasonsTime == seasonsTime.Winter) Temperature.actualTemperature= Random.Range(Temperature.WinterTemperature.SunSetTemperatureWinter.minimumWinter, Temperature.WinterTemperature.SunSetTemperatureWinter.maximumWinter);
			// Starts the sun near the end of its arc for a sunset start.
			frac= 0.9454537f;
		}
		//Night
		if (PhaseOfTheDay == phaseOfTheDay.Night) {
			// A night start leaves frac alone, because MoonTrajectory zeroes it as soon as the
			// night flag is set.
			ActualTimeGame.hour = nightHour;
			ActualTimeGame.minutes = nightMinutes;
			if (SeasonsTime == seasonsTime.Spring) Temperature.actualTemperature= Random.Range(Temperature.SpringTemperature.NightTemperatureSpring.minimumSpring, Temperature.SpringTemperature.NightTemperatureSpring.maximumSpring);
			if (SeasonsTime == seasonsTime.Summer) Temperature.actualTemperature= Random.Range(Temperature.SummerTemperature.NightTemperatureSummer.minimumSummer, Temperature.SummerTemperature.NightTemperatureSummer.maximumSummer);
			if (SeasonsTime == seasonsTime.Auttumn) Temperature.actualTemperature= Random.Range(Temperature.AuttumTemperature.NightTemperatureAuttum.minimumAuttum, Temperature.AuttumTemperature.NightTemperatureAuttum.maximumAuttum);
			if (SeasonsTime == seasonsTime.Winter) Temperature.actualTemperature= Random.Range(Temperature.WinterTemperature.NightTemperatureWinter.minimumWinter, Temperature.WinterTemperature.NightTemperatureWinter.maximumWinter);
		}
		//seasonsTime INIT!
		//Spring
		if (SeasonsTime == seasonsTime.Spring) {	
			// The date is set to the season's own start day, so SeasonsGame matches it on the
			// first step and sets the season flag. The splash enabled here is faded by
			// SplashUpdate.
			ActualTimeGame.days = Seasons.Spring.springDay;
			ActualTimeGame.month = Seasons.Spring.springMonth;
			if (SplashScreens.SplashScreensInGame == true) SplashScreens.SplashTextures.springSplash.guiTexture.enabled = true; 
		}
		//Summer
		if (SeasonsTime == seasonsTime.Summer) {
			ActualTimeGame.days = Seasons.Summer.summerDay;
			ActualTimeGame.month = Seasons.Summer.summerMonth;
			if (SplashScreens.SplashScreensInGame == true) SplashScreens.SplashTextures.summerSplash.guiTexture.enabled = true; 
		}
		//Auttum
		if (SeasonsTime == seasonsTime.Auttumn) {
			ActualTimeGame.days = Seasons.Auttum.auttumDay;
			ActualTimeGame.month = Seasons.Auttum.auttumMonth;
			if (SplashScreens.SplashScreensInGame == true) SplashScreens.SplashTextures.auttumSplash.guiTexture.enabled = true; 
		}
		//Winter
		if (SeasonsTime == seasonsTime.Winter) {
			ActualTimeGame.days = Seasons.Winter.winterDay;
			ActualTimeGame.month = Seasons.Winter.winterMonth;
			if (SplashScreens.SplashScreensInGame == true) SplashScreens.SplashTextures.winterSplash.guiTexture.enabled = true; 
		}
		
		
		//BillBoardCamera
		cameraOfSky = new GameObject("CameraOfSky"); //assign to variable
		// Adds a second camera that draws only the skyProjectLayer and clears to black. Cameras
		// render in depth order, lowest first, so at depth -10 it draws before any camera of
		// higher depth, which then draws over it.
		cameraOfSky.AddComponent(typeof(Camera));
		cameraOfSky.camera.clearFlags = CameraClearFlags.SolidColor;
		cameraOfSky.camera.depth = -10;
		// Shifting 1 by the layer index turns it into a single mask bit; for example, layer 8
		// gives 256.
		cameraOfSky.camera.cullingMask = 1 << GeneralSettings.skyProjectLayer;
		// Placed once at this object's position; nothing here moves it afterwards.
		cameraOfSky.transform.position = transform.position; // initial position
		cameraOfSky.camera.nearClipPlane= 0.01f;
		cameraOfSky.camera.backgroundColor = Color.black;
		// Only stored in the static field; this class does not use it.
		billboardCamera = GeneralSettings.mainCamera;
		
	}

	
	
	/// <summary>
	/// Runs at the fixed timestep, where Time.deltaTime reads the fixed step (0.02 s by default),
	/// so every rate below advances per physics step. Fades runs first and so sees the phase flags
	/// from the previous step. Calendar runs before the phase tests, so a phase starts on the same
	/// step its time is reached. A new SplashUpdate starts only after the previous one has
	/// finished.
	/// </summary>
	public virtual void FixedUpdate() {
		
		//fades
		Fades();
		
		//splashScreen
		if (splashUpdating == false) StartCoroutine(SplashUpdate());
		
		//Update time
		Calendar();
			
			//Sun
			SunTrajectory();

			//Moon
		    MoonTrajectory();
			
		//skyphases
		SkyPhases();
				
		//meshcolors
		MeshColors();
		
		//backEnd seasonsTime
		SeasonsGame();

		// time 
		//speed controller limiter time (avoid hour 23:59 toggle)
		if (ActualTimeGame.timeSpeed <= 2000) {
		} else {  
			// The cap applies after this step's Calendar call, so a larger timeSpeed set from
			// outside is used for one step before it is clamped. At 2000 with a 0.02 s step,
			// Calendar adds 40 game seconds per step, which is under a minute, so each carry can
			// occur only once per step.
			ActualTimeGame.timeSpeed = 2000;
		} 
		
		
	}
	
	
	
	public virtual void  LateUpdate (){
		
		
	}
	
	/// <summary>
	/// Advances the clock by deltaTime * timeSpeed game seconds and then carries upward one level
	/// at a time. Each carry sets the lower field to 0 instead of subtracting, so seconds beyond 60
	/// are dropped. For example, 20 s plus a 40 s step makes 60: the minute rolls over and seconds
	/// restart at 0. A larger step, such as 50 s added to 30 s, also restarts at 0, losing 20 s.
	/// </summary>
	public virtual void Calendar() {
		
		//time in seconds
		ActualTimeGame.seconds = ActualTimeGame.seconds + Time.deltaTime;
		
		// Adding (timeSpeed - 1) * deltaTime on top of the base deltaTime makes the total
		// deltaTime * timeSpeed. At timeSpeed 1 only the base is used. A timeSpeed of 0 cancels
		// the base and freezes the clock, and a negative value makes seconds run backward with no
		// borrow from minutes.
		if (ActualTimeGame.timeSpeed != 1) { 
			ActualTimeGame.seconds = ActualTimeGame.seconds + Time.deltaTime * (ActualTimeGame.timeSpeed - 1); //timespeed
		}
		
		if (ActualTimeGame.seconds < minuteInSeconds) {
		} else {  
			ActualTimeGame.seconds = 0; 
			// Minute carry. Because seconds are zeroed rather than reduced by 60, the clock runs
			// slightly slow at high speeds.
			ActualTimeGame.minutes = ActualTimeGame.minutes + 1;
		}
		
		if (ActualTimeGame.minutes < hourInMinutes) {
		} else {  
			ActualTimeGame.minutes = 0; 
			// Hour carry; minutes restart at 0.
			ActualTimeGame.hour = ActualTimeGame.hour + 1;
		}
		
		if (ActualTimeGame.hour < dayInHours) {
		} else { 
			// Hour 24 becomes hour 0 of the next day.
			ActualTimeGame.hour = 0; 
			ActualTimeGame.days = ActualTimeGame.days + 1;
		}
		
		if (ActualTimeGame.days < monthInDays) {
		} else { 
			// After a month rollover days restart at 0, so a month holds days 0 to 30.
			ActualTimeGame.days = 0; 
			ActualTimeGame.month = ActualTimeGame.month + 1;
		}
		
		if (ActualTimeGame.month < yearInMonths) {
		} else { 
			// The month wraps to 1, not 0, so with yearInMonths at 13 the months run 1 to 12.
			ActualTimeGame.month = 1; 
			ActualTimeGame.year = ActualTimeGame.year + 1;
		}
				
	}
	
	/// <summary>
	/// Picks the active phase and blends everything toward that phase's targets, then applies rain.
	/// A phase block runs when its start time is reached or its flag is already set. It sets its
	/// own flag and clears the other three, so it keeps running on every step until the next
	/// phase's start time. When the new block comes later in the method than the old one, both run
	/// on that step; at sunrise only the sunrise block runs, since it clears night first.
	/// </summary>
	public virtual void SkyPhases () {
		
		//speed controller right calc
		if (ActualTimeGame.timeSpeed >= 1000) {
		} else { 
			// Both tests run on every call. Below 500 the result is 52000, from 500 to 999 it is
			// 25000, and at 1000 or more divTime keeps whatever was last set. That is 33000 only
			// until a slower speed has been used once.
			divTime = 25000;
		}
		if (ActualTimeGame.timeSpeed >= 500) {
		} else {  
			divTime = 52000;
		} 
		
		//clouds phasesinGame
		if (CloudSettings.cloudsInGame == false) {
			// Deactivated on every call while cloudsInGame is false; nothing in this class
			// activates it again.
			CloudSettings.clouds.SetActive(false);
		}
		
		//SunRise Phase!
		if (ActualTimeGame.hour == sunRiseHour && ActualTimeGame.minutes >= sunRiseMinutes || sunRise == true) {
		 
			//Control Time Phases as Day, SunSet...
			sunRise = true;
			// && binds tighter than ||. The block therefore runs from 7:45 until the hour changes,
			// and after that for as long as sunRise stays set; the day block clears it at 8:30.
			day = false; 
			sunSet = false;
			night = false;
			
			//sunRise color  
			if (rainFade < 1 || rainFade == 0) timeLerp += Time.deltaTime / ColorsOfTheDay.blendTimeColor;
			// Every timer is 0 here, having been reset at the end of the previous call, so each
			// test passes and every factor equals deltaTime over its own blend time.
			if (timeLerpSunColors < 1 ||  timeLerpSunColors == 0) timeLerpSunColors += Time.deltaTime / LightSettings.LightColors.blendTimeColorLight;
			if (timeLerpFog < 1 || timeLerpFog == 0) timeLerpFog += Time.deltaTime / FogSettings.ColorsFog.blendFog;
			if (timeLerpIntensity < 1 || timeLerpIntensity == 0) timeLerpIntensity += Time.deltaTime / LightSettings.Intensities.blendTimeIntensity;
			if (timeLerpAmbientLight < 1 || timeLerpAmbientLight == 0) timeLerpAmbientLight += Time.deltaTime / LightSettings.LightAmbientColors.blendTimeAmbientColor;
			if (timeLerpCloudsColors < 1 || timeLerpCloudsColors == 0) timeLerpCloudsColors += Time.deltaTime / CloudSettings.blendTimeClouds;
			if (timeLerpLightRain < 1 || timeLerpLightRain == 0) timeLerpLightRain += Time.deltaTime / Weather.RainSettings.blendTimeLightRain;
			if (timeLerpHeavyRain < 1 || timeLerpHeavyRain == 0) timeLerpHeavyRain += Time.deltaTime / Weather.RainSettings.blendTimeHeavyRain;
			if (timeLerpRain < 1 || timeLerpRain == 0) timeLerpRain += Time.deltaTime * Weather.RainSettings.blendRain;
			// timeLerpSun is not reset in this method. This deltaTime therefore carries into the
			// next Fades call and doubles the sun tint step during sunrise: at a 0.02 s step,
			// Fades uses 0.04 instead of 0.02.
			if (timeLerpSun < 1 || timeLerpSun == 0) timeLerpSun += Time.deltaTime / 1;
			
			//sunrise color
			if (stopColors == false) {
				// The sky gradient moves toward the sunrise colors only while rain has not frozen
				// it through stopColors.
				topColor = Color.Lerp(topColor, ColorsOfTheDay.SunRiseColors.sunRiseColorTop, timeLerp); 
				bottomColor = Color.Lerp(bottomColor, ColorsOfTheDay.SunRiseColors.sunRiseColorBottom, timeLerp);
			}
			
			//fog color with seasons
			if ((FogSettings.dinamicFog == true) && (stopFog == false)) fogColor = RenderSettings.fogColor = Color.Lerp(fogColor, FogSettings.ColorsFog.SunRiseFog, timeLerpFog);
			//sunColor
			if ((LightSettings.Sun != null) && (LightSettings.dinamicLight == true) && (stopSunColor == false)) LightSettings.Sun.light.color = Color.Lerp(LightSettings.Sun.light.color, LightSettings.LightColors.SunRiseLight, timeLerpSunColors);
			
			
			//sunIntensity
			if ((LightSettings.Sun != null) && (LightSettings.dinamicLight == true) && (stopSunIntensity == false)) LightSettings.Sun.light.intensity = Mathf.Lerp(LightSettings.Sun.light.intensity, LightSettings.Intensities.sunRiseIntensity, timeLerpIntensity);
			
			//ambientColor
			if ((LightSettings.dinamicAmbientLight== true) && (stopAmbient == false)) RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, LightSettings.LightAmbientColors.SunRiseAmbientColor, timeLerpAmbientLight);
			
			//cloudsColor
			if ((CloudSettings.clouds != null) && (CloudSettings.cloudsInGame == true) && (stopClouds == false)) CloudSettings.clouds.renderer.material.SetColor ("_TintColor", Color.Lerp(CloudSettings.clouds.renderer.material.GetColor("_TintColor"), CloudSettings.CloudsColors.SunRiseCloudsColor, timeLerpCloudsColors));
			
			
			//oneTime
			oneTimeSunSet = false;
			// Clearing the other phases' latches lets each of them roll again the next time it
			// starts.
			oneTimeDay = false;
			oneTimeNight = false;
			
			// First step of the phase. The rain chance and rain type are rolled once each as
			// integers 0 to 99, since Random.Range with int arguments excludes the upper bound.
			// Then the temperature is rerolled from the current season's sunrise range. With no
			// season flag set, only the rain numbers change.
			if (oneTimeSunRise == false) {
				//weather INIT!
				weather.rainSettings.randomNumber = Random.Range(0,100);
				Weather.RainSettings.randomType = Random.Range(0,100);
				
				//temperature
				if (SpringTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.SpringTemperature.SunRiseTemperatureSpring.minimumSpring, Temperature.SpringTemperature.SunRiseTemperatureSpring.maximumSpring);
				if (SummerTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.SummerTemperature.SunRiseTemperatureSummer.minimumSummer, Temperature.SummerTemperature.SunRiseTemperatureSummer.maximumSummer);
				if (AuttumTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.AuttumTemperature.SunRiseTemperatureAuttum.minimumAuttum, Temperature.AuttumTemperature.SunRiseTemperatureAuttum.maximumAuttum);
				if (WinterTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.WinterTemperature.SunRiseTemperatureWinter.minimumWinter, Temperature.WinterTemperature.SunRiseTemperatureWinter.maximumWinter);  
				
				oneTimeSunRise = true;  
			} //temperature sunrise
			
			
			//Weather Sunrise phase!
			//rainoff
				if (Weather.weatherInGame == true && Weather.RainSettings.rainInGame == true) {
					// No rain this phase when the roll is above the season's rainPercentage; with
					// rainPercentage 30, rolls 31 to 99 land here. Mathf.Lerp clamps its factor to
					// 1, so once play has run for a second, Time.time takes the emission straight
					// to 0. The Sun object and the frozen blends come back. The 0 <= test always
					// holds for rolls of 0 to 99.
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.SpringRain.rainPercentage && SpringTimeCheck == true && Weather.RainSettings.rain != null)  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}
					// Same no-rain rule, using the summer percentage and the summer flag.
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.SummerRain.rainPercentage && SummerTimeCheck == true && Weather.RainSettings.rain != null)  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}	
					// Same no-rain rule for autumn.
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.AuttumRain.rainPercentage && AuttumTimeCheck == true && Weather.RainSettings.rain != null)  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}	
					// Same no-rain rule for winter.
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.WinterRain.rainPercentage && WinterTimeCheck == true && Weather.RainSettings.rain != null)  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}
				}	
			//calculate	rain if is in seasoning area and temperature area and ...
				if (Weather.weatherInGame == true && Weather.RainSettings.rainInGame == true) {
					// Rain applies while the roll is at or below the season's rainPercentage.
					// These tests repeat on every step of the phase, so the blend toward the rain
					// colors continues until the phase changes.
					if (Weather.RainSettings.rain != null) {
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.SpringRain.rainPercentage && SpringTimeCheck == true)  {
							// Light rain needs a type roll above rainTypePercentage and a
							// temperature in [minimumTemperature, maximumTemperature). Because &&
							// binds before ||, an already set rainlight runs this block whatever
							// the rolls are. For example, with rainTypePercentage 40, a type roll
							// of 55 and a temperature inside the range start light rain, while a
							// roll of exactly 40 matches neither kind.
							if (Weather.RainSettings.randomType > Weather.RainSettings.SpringRain.rainTypePercentage && (Weather.RainSettings.SpringRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SpringRain.LightRain.maximumTemperature) || rainlight == true)  { 
								// Freezes the normal sky, sun color and ambient blends so that
								// only the rain colors below drive them, and hides the Sun object.
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								// The two kind flags are set as a pair so that only one is true.
								// Each is or-ed into its own test, so the chosen kind sticks on
								// later steps.
								rainheavy = false;
								rainlight = true;
								// Lerp from 0 to 800 by Time.time clamps to 800 after the first
								// second of play, so from then on this sets 800 directly. Heavy
								// rain uses 2000 the same way.
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								// timeLerpLightRain is deltaTime / blendTimeLightRain on this
								// step, so the sky eases toward the rain colors at the same
								// per-step pace as the phase colors.
								topColor = Color.Lerp(topColor, Weather.RainSettings.SpringRain.LightRain.SunRiseColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SpringRain.LightRain.SunRiseColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SpringRain.LightRain.SunRiseColorsRain.ambientColor, timeLerpLightRain);
							}
							
							// Heavy rain needs a type roll below rainTypePercentage with the
							// temperature in the heavy range, or an already set rainheavy. If both
							// kinds pass on one step, light runs first and heavy second, so heavy
							// wins and clears rainlight. On the next step the light test then
							// fails.
							if (Weather.RainSettings.randomType < Weather.RainSettings.SpringRain.rainTypePercentage && (Weather.RainSettings.SpringRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SpringRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SpringRain.HeavyRain.SunRiseColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SpringRain.HeavyRain.SunRiseColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SpringRain.HeavyRain.SunRiseColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Summer repeats the spring rules with its own percentages, temperature
						// ranges and sunrise rain colors.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.SummerRain.rainPercentage && SummerTimeCheck == true)  {
							if (Weather.RainSettings.randomType > Weather.RainSettings.SummerRain.rainTypePercentage && (Weather.RainSettings.SummerRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SummerRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SummerRain.LightRain.SunRiseColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SummerRain.LightRain.SunRiseColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SummerRain.LightRain.SunRiseColorsRain.ambientColor, timeLerpLightRain);
							}
							if (Weather.RainSettings.randomType < Weather.RainSettings.SummerRain.rainTypePercentage && (Weather.RainSettings.SummerRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SummerRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SummerRain.HeavyRain.SunRiseColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SummerRain.HeavyRain.SunRiseColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SummerRain.HeavyRain.SunRiseColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
												
						
						// Autumn repeats the same light and heavy selection with its own tables.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.AuttumRain.rainPercentage && AuttumTimeCheck == true)  {
							if (Weather.RainSettings.randomType > Weather.RainSettings.AuttumRain.rainTypePercentage && (Weather.RainSettings.AuttumRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.AuttumRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.AuttumRain.LightRain.SunRiseColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.AuttumRain.LightRain.SunRiseColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.AuttumRain.LightRain.SunRiseColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.AuttumRain.rainTypePercentage && (Weather.RainSettings.AuttumRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.AuttumRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.AuttumRain.HeavyRain.SunRiseColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.AuttumRain.HeavyRain.SunRiseColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.AuttumRain.HeavyRain.SunRiseColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Winter differs from the other seasons. The blends are frozen and the Sun
						// hidden as soon as the roll says rain, before the kind is checked. A type
						// roll equal to rainTypePercentage, or a temperature outside both ranges,
						// therefore leaves a frozen sky with the emission rate unchanged.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.WinterRain.rainPercentage && WinterTimeCheck == true)  { 
							stopColors = true;
							stopSunColor = true;
							stopAmbient = true;
							LightSettings.Sun.SetActive(false);
							
							if (Weather.RainSettings.randomType > Weather.RainSettings.WinterRain.rainTypePercentage && (Weather.RainSettings.WinterRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.WinterRain.LightRain.maximumTemperature) || rainlight == true)  { 
								
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.WinterRain.LightRain.SunRiseColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.WinterRain.LightRain.SunRiseColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.WinterRain.LightRain.SunRiseColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.WinterRain.rainTypePercentage && (Weather.RainSettings.WinterRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.WinterRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.WinterRain.HeavyRain.SunRiseColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.WinterRain.HeavyRain.SunRiseColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.WinterRain.HeavyRain.SunRiseColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
					}
				}
			
			
			//reset lerp
			timeLerp = 0;
			// Resetting every timer at the end of each call keeps each factor at one step's worth.
			// Without the reset the timers would climb to 1 and stay there, and every blend would
			// snap to its target.
			timeLerpFog = 0;
			timeLerpIntensity = 0;
			timeLerpSunColors = 0;
			timeLerpCloudsColors = 0;
			timeLerpAmbientLight = 0;
			
			timeLerpLightRain = 0;
			timeLerpHeavyRain = 0;
			timeLerpRain = 0;
		}
		
		
		
		
		
		//Day Phase!
		if (ActualTimeGame.hour == dayHour && ActualTimeGame.minutes >= dayMinutes || day == true) {
			 
			//Control Time Phases as Day, SunSet...
			sunRise = false;
			// Day runs from 8:30 to 20:45. Setting day here also stops the sunrise block, whose
			// flag was just cleared.
			day = true; 
			sunSet = false;
			night = false;
			
			//day color  
			if (timeLerp < 1 || timeLerp == 0) timeLerp += Time.deltaTime / ColorsOfTheDay.blendTimeColor;
			// Same per-step factors as at sunrise, except the sun tint timer, which only the
			// sunrise block touches.
			if (timeLerpSunColors < 1 ||  timeLerpSunColors == 0) timeLerpSunColors += Time.deltaTime / LightSettings.LightColors.blendTimeColorLight;
			if (timeLerpFog < 1 || timeLerpFog == 0) timeLerpFog += Time.deltaTime / FogSettings.ColorsFog.blendFog;
			if (timeLerpIntensity < 1 || timeLerpIntensity == 0) timeLerpIntensity += Time.deltaTime / LightSettings.Intensities.blendTimeIntensity;
			if (timeLerpAmbientLight < 1 || timeLerpAmbientLight == 0) timeLerpAmbientLight += Time.deltaTime / LightSettings.LightAmbientColors.blendTimeAmbientColor;
			if (timeLerpCloudsColors < 1 || timeLerpCloudsColors == 0) timeLerpCloudsColors += Time.deltaTime / CloudSettings.blendTimeClouds;
			if (timeLerpLightRain < 1 || timeLerpLightRain == 0) timeLerpLightRain += Time.deltaTime / Weather.RainSettings.blendTimeLightRain;
			if (timeLerpHeavyRain < 1 || timeLerpHeavyRain == 0) timeLerpHeavyRain += Time.deltaTime / Weather.RainSettings.blendTimeHeavyRain;

			
			//day color
			if (stopColors == false) {
				// Day sky colors, skipped while rain holds stopColors.
				topColor = Color.Lerp(topColor, ColorsOfTheDay.DayColors.dayColorTop, timeLerp); 
				bottomColor = Color.Lerp(bottomColor, ColorsOfTheDay.DayColors.dayColorBottom, timeLerp);
			}
			//fog color with seasons
			if ((FogSettings.dinamicFog == true) && (stopFog == false)) fogColor = RenderSettings.fogColor = Color.Lerp(fogColor, FogSettings.ColorsFog.DayFog, timeLerpFog);
			//sunColor
			if ((LightSettings.Sun != null) && (LightSettings.dinamicLight == true) && (stopSunColor == false)) LightSettings.Sun.light.color = Color.Lerp(LightSettings.Sun.light.color, LightSettings.LightColors.DayLight, timeLerpSunColors);
			
			//sunIntensity
			if ((LightSettings.Sun != null) && (LightSettings.dinamicLight == true) && (stopSunIntensity == false)) LightSettings.Sun.light.intensity = Mathf.Lerp(LightSettings.Sun.light.intensity, LightSettings.Intensities.dayIntensity, timeLerpIntensity);
			
			//ambientColor
			if ((LightSettings.dinamicAmbientLight== true) && (stopAmbient == false)) RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, LightSettings.LightAmbientColors.DayAmbientColor, timeLerpAmbientLight);
			
			//cloudsColor
			if (((CloudSettings.clouds != null) == true) && (CloudSettings.cloudsInGame == true) && (stopClouds == false)) CloudSettings.clouds.renderer.material.SetColor ("_TintColor", Color.Lerp(CloudSettings.clouds.renderer.material.GetColor("_TintColor"), CloudSettings.CloudsColors.DayCloudsColor, timeLerpCloudsColors));
			
			
			//oneTime
			oneTimeSunRise = false;
			oneTimeSunSet = false;
			oneTimeNight = false;
			
			// The day's first step rerolls the rain and the temperature from the day range, so the
			// weather can change at every phase change.
			if (oneTimeDay == false) {
				//weather INIT!
				weather.rainSettings.randomNumber = Random.Range(0,100);
				Weather.RainSettings.randomType = Random.Range(0,100);
				
				//temperature
				if (SpringTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.SpringTemperature.DayTemperatureSpring.minimumSpring, Temperature.SpringTemperature.DayTemperatureSpring.maximumSpring);
				if (SummerTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.SummerTemperature.DayTemperatureSummer.minimumSummer, Temperature.SummerTemperature.DayTemperatureSummer.maximumSummer);
				if (AuttumTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.AuttumTemperature.DayTemperatureAuttum.minimumAuttum, Temperature.AuttumTemperature.DayTemperatureAuttum.maximumAuttum);
				if (WinterTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.WinterTemperature.DayTemperatureWinter.minimumWinter, Temperature.WinterTemperature.DayTemperatureWinter.maximumWinter);
			
				oneTimeDay = true;  
			} //temperature
			
			
			//Weather Day phase!
			//rainoff
				if (Weather.weatherInGame == true && Weather.RainSettings.rainInGame == true && Weather.RainSettings.rain != null) {
					// Here the rain object check sits in the outer condition instead of in each
					// season test; the outcome matches the sunrise version.
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.SpringRain.rainPercentage && SpringTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.SummerRain.rainPercentage && SummerTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}	
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.AuttumRain.rainPercentage && AuttumTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}	
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.WinterRain.rainPercentage && WinterTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					} 	
				}	
			//calculate	rain if is in seasoning area and temperature area and ...
				if (Weather.weatherInGame == true && Weather.RainSettings.rainInGame == true) {
					if (Weather.RainSettings.rain != null) {
						// Same light and heavy selection as at sunrise, aiming at the day rain
						// colors.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.SpringRain.rainPercentage && SpringTimeCheck == true)  {
							if (Weather.RainSettings.randomType > Weather.RainSettings.SpringRain.rainTypePercentage && (Weather.RainSettings.SpringRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SpringRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SpringRain.LightRain.DayColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SpringRain.LightRain.DayColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SpringRain.LightRain.DayColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.SpringRain.rainTypePercentage && (Weather.RainSettings.SpringRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SpringRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SpringRain.HeavyRain.DayColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SpringRain.HeavyRain.DayColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SpringRain.HeavyRain.DayColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Summer at day, same rules with the summer tables.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.SummerRain.rainPercentage && SummerTimeCheck == true)  {
							if (Weather.RainSettings.randomType > Weather.RainSettings.SummerRain.rainTypePercentage && (Weather.RainSettings.SummerRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SummerRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SummerRain.LightRain.DayColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SummerRain.LightRain.DayColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SummerRain.LightRain.DayColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.SummerRain.rainTypePercentage && (Weather.RainSettings.SummerRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SummerRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SummerRain.HeavyRain.DayColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SummerRain.HeavyRain.DayColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SummerRain.HeavyRain.DayColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Autumn at day, same rules with the autumn tables.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.AuttumRain.rainPercentage && AuttumTimeCheck == true)  { 
							if (Weather.RainSettings.randomType > Weather.RainSettings.AuttumRain.rainTypePercentage && (Weather.RainSettings.AuttumRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.AuttumRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.AuttumRain.LightRain.DayColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.AuttumRain.LightRain.DayColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.AuttumRain.LightRain.DayColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.AuttumRain.rainTypePercentage && (Weather.RainSettings.AuttumRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.AuttumRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.AuttumRain.HeavyRain.DayColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.AuttumRain.HeavyRain.DayColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.AuttumRain.HeavyRain.DayColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Winter at day also freezes the blends and hides the Sun before it checks
						// the rain kind.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.WinterRain.rainPercentage && WinterTimeCheck == true)  { 
							stopColors = true;
							stopSunColor = true;
							stopAmbient = true;
							LightSettings.Sun.SetActive(false);
							
							if (Weather.RainSettings.randomType > Weather.RainSettings.WinterRain.rainTypePercentage && (Weather.RainSettings.WinterRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.WinterRain.LightRain.maximumTemperature) || rainlight == true)  { 								
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.WinterRain.LightRain.DayColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.WinterRain.LightRain.DayColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.WinterRain.LightRain.DayColorsRain.ambientColor, timeLerpLightRain);
							}
			 
							if (Weather.RainSettings.randomType < Weather.RainSettings.WinterRain.rainTypePercentage && (Weather.RainSettings.WinterRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.WinterRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.WinterRain.HeavyRain.DayColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.WinterRain.HeavyRain.DayColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.WinterRain.HeavyRain.DayColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
					}
				}
			
			
			//reset lerp
			timeLerp = 0;
			// Per-step reset, as at the end of the sunrise block.
			timeLerpFog = 0;
			timeLerpIntensity = 0;
			timeLerpSunColors = 0;
			timeLerpCloudsColors = 0;
			timeLerpAmbientLight = 0;
			
			timeLerpLightRain = 0;
			timeLerpHeavyRain = 0;
			timeLerpRain = 0;
		}
		
		
		//SunSet Phase!
		if (ActualTimeGame.hour == sunSetHour && ActualTimeGame.minutes >= sunSetMinutes || sunSet == true) {
		 
			//Control Time Phases as Day, SunSet...
			sunRise = false;
			// Sunset runs from 20:45 to 21:30. The sun keeps moving along its arc because
			// SunTrajectory includes this phase.
			day = false; 
			sunSet = true;
			night = false;
			
			//sunSet color  
			if (timeLerp < 1 || timeLerp == 0) timeLerp += Time.deltaTime / ColorsOfTheDay.blendTimeColor;
			// Same per-step factors as in the day block.
			if (timeLerpSunColors < 1 ||  timeLerpSunColors == 0) timeLerpSunColors += Time.deltaTime / LightSettings.LightColors.blendTimeColorLight;
			if (timeLerpFog < 1 || timeLerpFog == 0) timeLerpFog += Time.deltaTime / FogSettings.ColorsFog.blendFog;
			if (timeLerpIntensity < 1 || timeLerpIntensity == 0) timeLerpIntensity += Time.deltaTime / LightSettings.Intensities.blendTimeIntensity;
			if (timeLerpAmbientLight < 1 || timeLerpAmbientLight == 0) timeLerpAmbientLight += Time.deltaTime / LightSettings.LightAmbientColors.blendTimeAmbientColor;
			if (timeLerpCloudsColors < 1 || timeLerpCloudsColors == 0) timeLerpCloudsColors += Time.deltaTime / CloudSettings.blendTimeClouds;
			if (timeLerpLightRain < 1 || timeLerpLightRain == 0) timeLerpLightRain += Time.deltaTime / Weather.RainSettings.blendTimeLightRain;
			if (timeLerpHeavyRain < 1 || timeLerpHeavyRain == 0) timeLerpHeavyRain += Time.deltaTime / Weather.RainSettings.blendTimeHeavyRain;
			
			//sunSet color
			if (stopColors == false) {
				// Sunset sky colors, skipped while rain holds stopColors.
				topColor = Color.Lerp(topColor, ColorsOfTheDay.SunSetColors.sunSetColorTop, timeLerp); 
				bottomColor = Color.Lerp(bottomColor, ColorsOfTheDay.SunSetColors.sunSetColorBottom, timeLerp);
			}
			//fog color with seasons
			if ((FogSettings.dinamicFog == true) && (stopFog == false)) fogColor = RenderSettings.fogColor = Color.Lerp(fogColor, FogSettings.ColorsFog.SunSetFog, timeLerpFog);
			//sunColor
			if ((LightSettings.Sun != null) && (LightSettings.dinamicLight == true) && (stopSunColor == false)) LightSettings.Sun.light.color = Color.Lerp(LightSettings.Sun.light.color, LightSettings.LightColors.SunSetLight, timeLerpSunColors);
			//sunIntensity
			if ((LightSettings.Sun != null) && (LightSettings.dinamicLight == true) && (stopSunIntensity == false)) LightSettings.Sun.light.intensity = Mathf.Lerp(LightSettings.Sun.light.intensity, LightSettings.Intensities.sunSetIntensity, timeLerpIntensity);
			
			//ambientColor
			if ((LightSettings.dinamicAmbientLight== true) && (stopAmbient == false)) RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, LightSettings.LightAmbientColors.SunSetAmbientColor, timeLerpAmbientLight);
			
			//cloudsColor
			if ((CloudSettings.clouds != null) && (CloudSettings.cloudsInGame == true) && (stopClouds == false)) CloudSettings.clouds.renderer.material.SetColor ("_TintColor", Color.Lerp(CloudSettings.clouds.renderer.material.GetColor("_TintColor"), CloudSettings.CloudsColors.SunSetCloudsColor, timeLerpCloudsColors));
			
			
			//oneTime
			oneTimeSunRise = false;
			oneTimeDay = false;
			oneTimeNight = false;
			
			// The sunset's first step rerolls the rain and the temperature from the sunset range.
			if (oneTimeSunSet == false) {
				//weather INIT!
				weather.rainSettings.randomNumber = Random.Range(0,100);
				Weather.RainSettings.randomType = Random.Range(0,100);
				
				//temperature
				if (SpringTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.SpringTemperature.SunSetTemperatureSpring.minimumSpring, Temperature.SpringTemperature.SunSetTemperatureSpring.maximumSpring);
				if (SummerTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.SummerTemperature.SunSetTemperatureSummer.minimumSummer, Temperature.SummerTemperature.SunSetTemperatureSummer.maximumSummer);
				if (AuttumTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.AuttumTemperature.SunSetTemperatureAuttum.minimumAuttum, Temperature.AuttumTemperature.SunSetTemperatureAuttum.maximumAuttum);
				if (WinterTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.WinterTemperature.SunSetTemperatureWinter.minimumWinter, Temperature.WinterTemperature.SunSetTemperatureWinter.maximumWinter);  
				
				oneTimeSunSet = true;  
			} //temperature sunSet
			
			
			//Weather SunSet phase!
			//rainoff
				if (Weather.weatherInGame == true && Weather.RainSettings.rainInGame == true && Weather.RainSettings.rain != null) {
					// No-rain branch for sunset, with the same rules as at day.
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.SpringRain.rainPercentage && SpringTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.SummerRain.rainPercentage && SummerTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}	
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.AuttumRain.rainPercentage && AuttumTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}	
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.WinterRain.rainPercentage && WinterTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					} 	
				}	
			//calculate	rain if is in seasoning area and temperature area and ...
				if (timeLerpRain < 1 || timeLerpRain == 0) timeLerpRain += Time.deltaTime / Weather.RainSettings.SpringRain.HeavyRain.rainFade;

				// Rain selection for sunset, with the sunset rain colors.
				if (Weather.weatherInGame == true && Weather.RainSettings.rainInGame == true) {
					if (Weather.RainSettings.rain != null) {
						// Same light and heavy rules as at sunrise, using the spring tables.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.SpringRain.rainPercentage && SpringTimeCheck == true)  {
							if (Weather.RainSettings.randomType > Weather.RainSettings.SpringRain.rainTypePercentage && (Weather.RainSettings.SpringRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SpringRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SpringRain.LightRain.SunSetColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SpringRain.LightRain.SunSetColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SpringRain.LightRain.SunSetColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.SpringRain.rainTypePercentage && (Weather.RainSettings.SpringRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SpringRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SpringRain.HeavyRain.SunSetColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SpringRain.HeavyRain.SunSetColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SpringRain.HeavyRain.SunSetColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Summer at sunset, same rules with the summer tables.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.SummerRain.rainPercentage && SummerTimeCheck == true)  {
							if (Weather.RainSettings.randomType > Weather.RainSettings.SummerRain.rainTypePercentage && (Weather.RainSettings.SummerRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SummerRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SummerRain.LightRain.SunSetColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SummerRain.LightRain.SunSetColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SummerRain.LightRain.SunSetColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.SummerRain.rainTypePercentage && (Weather.RainSettings.SummerRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SummerRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SummerRain.HeavyRain.SunSetColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SummerRain.HeavyRain.SunSetColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SummerRain.HeavyRain.SunSetColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Autumn at sunset, same rules with the autumn tables.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.AuttumRain.rainPercentage && AuttumTimeCheck == true)  {
							if (Weather.RainSettings.randomType > Weather.RainSettings.AuttumRain.rainTypePercentage && (Weather.RainSettings.AuttumRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.AuttumRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.AuttumRain.LightRain.SunSetColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.AuttumRain.LightRain.SunSetColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.AuttumRain.LightRain.SunSetColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.AuttumRain.rainTypePercentage && (Weather.RainSettings.AuttumRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.AuttumRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.AuttumRain.HeavyRain.SunSetColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.AuttumRain.HeavyRain.SunSetColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.AuttumRain.HeavyRain.SunSetColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Winter at sunset freezes the blends and hides the Sun before it checks
						// the rain kind.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.WinterRain.rainPercentage && WinterTimeCheck == true)  { 
							stopColors = true;
							stopSunColor = true;
							stopAmbient = true;
							LightSettings.Sun.SetActive(false);
							
							if (Weather.RainSettings.randomType > Weather.RainSettings.WinterRain.rainTypePercentage && (Weather.RainSettings.WinterRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.WinterRain.LightRain.maximumTemperature) || rainlight == true)  { 								
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.WinterRain.LightRain.SunSetColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.WinterRain.LightRain.SunSetColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.WinterRain.LightRain.SunSetColorsRain.ambientColor, timeLerpLightRain);
							}
			 
							if (Weather.RainSettings.randomType < Weather.RainSettings.WinterRain.rainTypePercentage && (Weather.RainSettings.WinterRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.WinterRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0, 2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.WinterRain.HeavyRain.SunSetColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.WinterRain.HeavyRain.SunSetColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.WinterRain.HeavyRain.SunSetColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
					}
				}
			
			
			//reset lerp
			timeLerp = 0;
			// Per-step reset for the sunset block.
			timeLerpFog = 0;
			timeLerpIntensity = 0;
			timeLerpSunColors = 0;
			timeLerpCloudsColors = 0;
			timeLerpAmbientLight = 0;
			
			timeLerpLightRain = 0;
			timeLerpHeavyRain = 0;
			timeLerpRain = 0;
		}
		
		
		
		//Night Phase!
		if (ActualTimeGame.hour == nightHour && ActualTimeGame.minutes >= nightMinutes || night == true) {
			 
			//Control Time Phases as Day, SunSet...
			sunRise = false;
			// Night lasts from 21:30 until 7:45 the next day, crossing midnight; the flag keeps
			// this block running after the hour changes. Setting night also makes MoonTrajectory
			// zero frac, so the next sunrise starts the sun at the sunrise helper.
			day = false; 
			sunSet = false;
			night = true;
			
			//night color  
			if (timeLerp < 1 || timeLerp == 0) timeLerp += Time.deltaTime / ColorsOfTheDay.blendTimeColor;
			// Same per-step factors as in the other phases.
			if (timeLerpSunColors < 1 ||  timeLerpSunColors == 0) timeLerpSunColors += Time.deltaTime / LightSettings.LightColors.blendTimeColorLight;
			if (timeLerpFog < 1 || timeLerpFog == 0) timeLerpFog += Time.deltaTime / FogSettings.ColorsFog.blendFog;
			if (timeLerpIntensity < 1 || timeLerpIntensity == 0) timeLerpIntensity += Time.deltaTime / LightSettings.Intensities.blendTimeIntensity;
			if (timeLerpAmbientLight < 1 || timeLerpAmbientLight == 0) timeLerpAmbientLight += Time.deltaTime / LightSettings.LightAmbientColors.blendTimeAmbientColor;
			if (timeLerpCloudsColors < 1 || timeLerpCloudsColors == 0) timeLerpCloudsColors += Time.deltaTime / CloudSettings.blendTimeClouds;
			if (timeLerpLightRain < 1 || timeLerpLightRain == 0) timeLerpLightRain += Time.deltaTime / Weather.RainSettings.blendTimeLightRain;
			if (timeLerpHeavyRain < 1 || timeLerpHeavyRain == 0) timeLerpHeavyRain += Time.deltaTime / Weather.RainSettings.blendTimeHeavyRain;
			
			//night color
			if (stopColors == false) {
				// Night sky colors, skipped while rain holds stopColors.
				topColor = Color.Lerp(topColor, ColorsOfTheDay.NightColors.nightColorTop, timeLerp); 
				bottomColor = Color.Lerp(bottomColor, ColorsOfTheDay.NightColors.nightColorBottom, timeLerp);
			}
			//fog color with seasons
			if ((FogSettings.dinamicFog == true) && (stopFog == false)) fogColor = RenderSettings.fogColor = Color.Lerp(fogColor, FogSettings.ColorsFog.NightFog, timeLerpFog);
			//sunColor
			if ((LightSettings.Sun != null) && (LightSettings.dinamicLight == true) && (stopSunColor == false)) LightSettings.Sun.light.color = Color.Lerp(LightSettings.Sun.light.color, LightSettings.LightColors.NightLight, timeLerpSunColors);
			//sunIntensity
			if ((LightSettings.Sun != null) && (LightSettings.dinamicLight == true) && (stopSunIntensity == false)) LightSettings.Sun.light.intensity = Mathf.Lerp(LightSettings.Sun.light.intensity, LightSettings.Intensities.nightIntensity, timeLerpIntensity);
			
			//ambientColor
			if ((LightSettings.dinamicAmbientLight== true) && (stopAmbient == false)) RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, LightSettings.LightAmbientColors.NightAmbientColor, timeLerpAmbientLight);
			
			//cloudsColor
			if (((CloudSettings.clouds != null) == true) && (CloudSettings.cloudsInGame == true) && (stopClouds == false)) CloudSettings.clouds.renderer.material.SetColor ("_TintColor", Color.Lerp(CloudSettings.clouds.renderer.material.GetColor("_TintColor"), CloudSettings.CloudsColors.NightCloudsColor, timeLerpCloudsColors));
			
			
			//oneTime
			oneTimeSunRise = false;
			oneTimeDay = false;
			oneTimeSunSet = false;
			
			// The night's first step rerolls the rain and the temperature from the night range.
			if (oneTimeNight == false) {
				//weather INIT!
				weather.rainSettings.randomNumber = Random.Range(0,100);
				Weather.RainSettings.randomType = Random.Range(0,100);
				
				//temperature
				if (SpringTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.SpringTemperature.NightTemperatureSpring.minimumSpring, Temperature.SpringTemperature.NightTemperatureSpring.maximumSpring);
				if (SummerTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.SummerTemperature.NightTemperatureSummer.minimumSummer, Temperature.SummerTemperature.NightTemperatureSummer.maximumSummer);
				if (AuttumTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.AuttumTemperature.NightTemperatureAuttum.minimumAuttum, Temperature.AuttumTemperature.NightTemperatureAuttum.maximumAuttum);
				if (WinterTimeCheck == true) Temperature.actualTemperature= Random.Range(Temperature.WinterTemperature.NightTemperatureWinter.minimumWinter, Temperature.WinterTemperature.NightTemperatureWinter.maximumWinter);  
				
				oneTimeNight = true;  
			} //temperature night
			
			
			//Weather Night phase!
			//rainoff
				if (Weather.weatherInGame == true && Weather.RainSettings.rainInGame == true && Weather.RainSettings.rain != null) {
					// No-rain branch for night, with the same rules as the other phases.
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.SpringRain.rainPercentage && SpringTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.SummerRain.rainPercentage && SummerTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}	
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.AuttumRain.rainPercentage && AuttumTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					}	
					if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber > Weather.RainSettings.WinterRain.rainPercentage && WinterTimeCheck == true )  {
						Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate, 0, Time.time);
						stopColors = false;
						stopSunColor = false;
						if (LightSettings.Sun != null) LightSettings.Sun.SetActive(true);
						stopAmbient = false;
					} 	
				}	
			//calculate	rain if is in seasoning area and temperature area and ...
				if (timeLerpRain < 1 || timeLerpRain == 0) timeLerpRain += Time.deltaTime / Weather.RainSettings.SpringRain.HeavyRain.rainFade;

				if (Weather.weatherInGame == true && Weather.RainSettings.rainInGame == true) {
					if (Weather.RainSettings.rain != null) {
						// Rain selection for night, with the night rain colors from each season's
						// tables.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.SpringRain.rainPercentage && SpringTimeCheck == true)  {
							if (Weather.RainSettings.randomType > Weather.RainSettings.SpringRain.rainTypePercentage && (Weather.RainSettings.SpringRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SpringRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SpringRain.LightRain.NightColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SpringRain.LightRain.NightColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SpringRain.LightRain.NightColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.SpringRain.rainTypePercentage && (Weather.RainSettings.SpringRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SpringRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SpringRain.HeavyRain.NightColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SpringRain.HeavyRain.NightColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SpringRain.HeavyRain.NightColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Summer at night, same rules with the summer tables.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.SummerRain.rainPercentage && SummerTimeCheck == true)  {
							if (Weather.RainSettings.randomType > Weather.RainSettings.SummerRain.rainTypePercentage && (Weather.RainSettings.SummerRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SummerRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SummerRain.LightRain.NightColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SummerRain.LightRain.NightColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SummerRain.LightRain.NightColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.SummerRain.rainTypePercentage && (Weather.RainSettings.SummerRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.SummerRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.SummerRain.HeavyRain.NightColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.SummerRain.HeavyRain.NightColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.SummerRain.HeavyRain.NightColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Autumn at night, same rules with the autumn tables.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.AuttumRain.rainPercentage && AuttumTimeCheck == true)  { 
							if (Weather.RainSettings.randomType > Weather.RainSettings.AuttumRain.rainTypePercentage && (Weather.RainSettings.AuttumRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.AuttumRain.LightRain.maximumTemperature) || rainlight == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.AuttumRain.LightRain.NightColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.AuttumRain.LightRain.NightColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.AuttumRain.LightRain.NightColorsRain.ambientColor, timeLerpLightRain);
							}
							
							if (Weather.RainSettings.randomType < Weather.RainSettings.AuttumRain.rainTypePercentage && (Weather.RainSettings.AuttumRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.AuttumRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.AuttumRain.HeavyRain.NightColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.AuttumRain.HeavyRain.NightColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.AuttumRain.HeavyRain.NightColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
						
						
						// Winter at night freezes the blends and hides the Sun before it checks
						// the rain kind.
						if (0 <= weather.rainSettings.randomNumber && weather.rainSettings.randomNumber <= Weather.RainSettings.WinterRain.rainPercentage && WinterTimeCheck == true)  { 
							stopColors = true;
							stopSunColor = true;
							stopAmbient = true;
							LightSettings.Sun.SetActive(false);
							
							if (Weather.RainSettings.randomType > Weather.RainSettings.WinterRain.rainTypePercentage && (Weather.RainSettings.WinterRain.LightRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.WinterRain.LightRain.maximumTemperature) || rainlight == true)  { 								
								rainheavy = false;
								rainlight = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp (0, 800, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.WinterRain.LightRain.NightColorsRain.topColor, timeLerpLightRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.WinterRain.LightRain.NightColorsRain.bottomColor, timeLerpLightRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.WinterRain.LightRain.NightColorsRain.ambientColor, timeLerpLightRain);
							}
			 
							if (Weather.RainSettings.randomType < Weather.RainSettings.WinterRain.rainTypePercentage && (Weather.RainSettings.WinterRain.HeavyRain.minimumTemperature <= Temperature.actualTemperature && Temperature.actualTemperature < Weather.RainSettings.WinterRain.HeavyRain.maximumTemperature) || rainheavy == true)  { 
								stopColors = true;
								stopSunColor = true;
								stopAmbient = true;
								LightSettings.Sun.SetActive(false);
								rainlight = false;
								rainheavy = true;
								Weather.RainSettings.rain.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(0,2000, Time.time);
								topColor = Color.Lerp(topColor, Weather.RainSettings.WinterRain.HeavyRain.NightColorsRain.topColor, timeLerpHeavyRain);
								bottomColor = Color.Lerp(bottomColor, Weather.RainSettings.WinterRain.HeavyRain.NightColorsRain.bottomColor, timeLerpHeavyRain);
								RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Weather.RainSettings.WinterRain.HeavyRain.NightColorsRain.ambientColor, timeLerpHeavyRain);
							}
						}
					}
				}
			
			
			//reset lerp
			timeLerp = 0;
			// Per-step reset for the night block.
			timeLerpFog = 0;
			timeLerpIntensity = 0;
			timeLerpSunColors = 0;
			timeLerpCloudsColors = 0;
			timeLerpAmbientLight = 0;
			
			timeLerpLightRain = 0;
			timeLerpHeavyRain = 0;
			timeLerpRain = 0;
		}
		
	}

	
	
	/// <summary>
	/// Paints the sky gradient into vertex colors on every fixed step. Each vertex gets
	/// Color.Lerp(topColor, bottomColor, uv.y - 0.1). Lerp clamps the factor, so uv.y at or below
	/// 0.1 gives pure topColor, uv.y 0.6 gives the midpoint, and uv.y 1 gives 90% of the way to
	/// bottomColor.
	/// </summary>
	public virtual void MeshColors() {
		
		// sharedMesh is edited in place, so every object that uses this mesh shows the same
		// colors.
		Mesh mesh = this.GetComponent<MeshFilter>().sharedMesh;
		Vector2[] uv = mesh.uv;
		// One color per UV entry, which equals the vertex count when the mesh has UVs.
		Color[] newUV = new Color[uv.Length];
		for (int i = 0; i < uv.Length; i++) {
			newUV[i] = Color.Lerp(topColor, bottomColor, uv[i].y - 0.1f);
		}
		mesh.colors = newUV;
		
	}
	
	/// <summary>
	/// Swaps the terrain's look when the date reaches a season's start month and day. The prototype
	/// arrays are fetched on every call, but they are only edited and written back on the first
	/// step of a start day, guarded by that season's latch. That same step sets the season flags
	/// SkyPhases reads and enables the season's splash. Without an active terrain, only the flags
	/// and the splash change.
	/// </summary>
	public virtual void SeasonsGame() {
		
		// Empty arrays, so the code below never sees null when there is no active terrain.
		DetailPrototype[] Detail = new DetailPrototype[0];
		SplatPrototype[] Splats = new SplatPrototype[0];
		TreePrototype[] Tree = new TreePrototype[0];
		
		if (Terrain.activeTerrain != null) {
			Detail = Terrain.activeTerrain.terrainData.detailPrototypes;
			Splats = Terrain.activeTerrain.terrainData.splatPrototypes;
			Tree = Terrain.activeTerrain.terrainData.treePrototypes;
		}
		
		// With seasonsInGame off nothing here runs. The season flags then stay false, and
		// SkyPhases never rerolls the temperature or starts rain.
		if (Seasons.seasonsInGame == true) {
			
			//SPRING!
			if (ActualTimeGame.month == Seasons.Spring.springMonth && ActualTimeGame.days == Seasons.Spring.springDay) {
				// Clearing the other latches lets those seasons apply again when their dates come
				// round the next year.
				oneTimeFunction2 = false; 
				oneTimeFunction3 = false;  
				oneTimeFunction4 = false;  
				if (oneTimeFunction == false) { 
					oneTimeFunction = true;
					
					SpringTimeCheck = true;
					SummerTimeCheck = false;
					AuttumTimeCheck = false;
					WinterTimeCheck = false;
					
					if (SplashScreens.SplashScreensInGame == true) SplashScreens.SplashTextures.springSplash.guiTexture.enabled = true; 
					if (Terrain.activeTerrain != null) {
						// Only the first five detail prototypes are recolored; spring gives each
						// of them its healthy and dry colors.
						if (Detail.Length > 0) {Detail[0].healthyColor = Seasons.Spring.grassColorHealthySpring; Detail[0].dryColor = Seasons.Spring.grassColorDrySpring;}  
						if (Detail.Length > 1) {Detail[1].healthyColor = Seasons.Spring.grassColorHealthySpring; Detail[1].dryColor = Seasons.Spring.grassColorDrySpring;} 
						if (Detail.Length > 2) {Detail[2].healthyColor = Seasons.Spring.grassColorHealthySpring; Detail[2].dryColor = Seasons.Spring.grassColorDrySpring;} 
						if (Detail.Length > 3) {Detail[3].healthyColor = Seasons.Spring.grassColorHealthySpring; Detail[3].dryColor = Seasons.Spring.grassColorDrySpring;} 
						if (Detail.Length > 4) {Detail[4].healthyColor = Seasons.Spring.grassColorHealthySpring; Detail[4].dryColor = Seasons.Spring.grassColorDrySpring;}
												
						// Season texture i replaces splat prototype i, and null entries are
						// skipped. The terrain therefore needs at least as many splat prototypes
						// as the season's texture array has entries, and the same holds for tree
						// prototypes and the tree array.
						for (int index = 0; index < Seasons.Spring.springTexturesSeason.texturesSpring.Length; index++) if (Seasons.Spring.springTexturesSeason.texturesSpring[index] != null) Splats[index].texture = Seasons.Spring.springTexturesSeason.texturesSpring[index];
						for (int index = 0; index < Seasons.Spring.springTrees.treesSpring.Length; index++) if (Seasons.Spring.springTrees.treesSpring[index] != null) Tree[index].prefab = Seasons.Spring.springTrees.treesSpring[index];	
						
						// The edited arrays are assigned back to terrainData, which is how the
						// terrain picks up the new colors, textures and prefabs.
						Terrain.activeTerrain.terrainData.detailPrototypes = Detail;
						Terrain.activeTerrain.terrainData.splatPrototypes = Splats;
						Terrain.activeTerrain.terrainData.treePrototypes = Tree;
					}
				}		
			}
			//SUMMER!
			if (ActualTimeGame.month == Seasons.Summer.summerMonth && ActualTimeGame.days == Seasons.Summer.summerDay) {
				oneTimeFunction = false; 
				oneTimeFunction3 = false;
				oneTimeFunction4 = false;
				if (oneTimeFunction2 == false) {
					oneTimeFunction2 = true;
					
					SpringTimeCheck = false;
					SummerTimeCheck = true;
					AuttumTimeCheck = false;
					WinterTimeCheck = false;
					
					if (SplashScreens.SplashScreensInGame == true) SplashScreens.SplashTextures.summerSplash.guiTexture.enabled = true; 
					if (Terrain.activeTerrain != null) {
						
						// Summer gives details 0, 1, 3 and 4 its healthy color for both the
						// healthy and the dry color, and only detail 2 gets its dry color. Autumn
						// and winter follow the same pattern.
						if (Detail.Length > 0) {Detail[0].healthyColor = Seasons.Summer.grassColorHealthySummer; Detail[0].dryColor = Seasons.Summer.grassColorHealthySummer;} 
						if (Detail.Length > 1) {Detail[1].healthyColor = Seasons.Summer.grassColorHealthySummer; Detail[1].dryColor = Seasons.Summer.grassColorHealthySummer;} 
						if (Detail.Length > 2) {Detail[2].healthyColor = Seasons.Summer.grassColorHealthySummer; Detail[2].dryColor = Seasons.Summer.grassColorDrySummer;} 
						if (Detail.Length > 3) {Detail[3].healthyColor = Seasons.Summer.grassColorHealthySummer; Detail[3].dryColor = Seasons.Summer.grassColorHealthySummer;} 
						if (Detail.Length > 4) {Detail[4].healthyColor = Seasons.Summer.grassColorHealthySummer; Detail[4].dryColor = Seasons.Summer.grassColorHealthySummer;}

						for (int index = 0; index < Seasons.Summer.summerTexturesSeason.texturesSummer.Length; index++) if (Seasons.Summer.summerTexturesSeason.texturesSummer[index] != null) Splats[index].texture = Seasons.Summer.summerTexturesSeason.texturesSummer[index];
						for (int index = 0; index < Seasons.Summer.summerTrees.treesSummer.Length; index++) if (Seasons.Summer.summerTrees.treesSummer[index] != null) Tree[index].prefab = Seasons.Summer.summerTrees.treesSummer[index];									

						
						Terrain.activeTerrain.terrainData.detailPrototypes = Detail;
						Terrain.activeTerrain.terrainData.splatPrototypes = Splats;
						Terrain.activeTerrain.terrainData.treePrototypes = Tree;
					}
				}		
			}
			
			//AUTTUM!
			if (ActualTimeGame.month == Seasons.Auttum.auttumMonth && ActualTimeGame.days == Seasons.Auttum.auttumDay) {
				oneTimeFunction = false; 
				oneTimeFunction2 = false;
				oneTimeFunction4 = false;
				if (oneTimeFunction3 == false) { 
					oneTimeFunction3 = true;
					
					SpringTimeCheck = false;
					SummerTimeCheck = false;
					AuttumTimeCheck = true;
					WinterTimeCheck = false;
					
					if (SplashScreens.SplashScreensInGame == true) SplashScreens.SplashTextures.auttumSplash.guiTexture.enabled = true; 
					if (Terrain.activeTerrain != null) {
						if (Detail.Length > 0) {Detail[0].healthyColor = Seasons.Auttum.grassColorHealthyAuttum; Detail[0].dryColor = Seasons.Auttum.grassColorHealthyAuttum;} 
						if (Detail.Length > 1) {Detail[1].healthyColor = Seasons.Auttum.grassColorHealthyAuttum; Detail[1].dryColor = Seasons.Auttum.grassColorHealthyAuttum;} 
						if (Detail.Length > 2) {Detail[2].healthyColor = Seasons.Auttum.grassColorHealthyAuttum; Detail[2].dryColor = Seasons.Auttum.grassColorDryAuttum;} 
						if (Detail.Length > 3) {Detail[3].healthyColor = Seasons.Auttum.grassColorHealthyAuttum; Detail[3].dryColor = Seasons.Auttum.grassColorHealthyAuttum;} 
						if (Detail.Length > 4) {Detail[4].healthyColor = Seasons.Auttum.grassColorHealthyAuttum; Detail[4].dryColor = Seasons.Auttum.grassColorHealthyAuttum;}
						
						for (int index = 0; index < Seasons.Auttum.auttumTexturesSeason.texturesAuttum.Length; index++) if (Seasons.Auttum.auttumTexturesSeason.texturesAuttum[index] != null) Splats[index].texture = Seasons.Auttum.auttumTexturesSeason.texturesAuttum[index];
						for (int index = 0; index < Seasons.Auttum.auttumTrees.treesAuttum.Length; index++) if (Seasons.Auttum.auttumTrees.treesAuttum[index] != null) Tree[index].prefab = Seasons.Auttum.auttumTrees.treesAuttum[index];

						Terrain.activeTerrain.terrainData.detailPrototypes = Detail;
						Terrain.activeTerrain.terrainData.splatPrototypes = Splats;
						Terrain.activeTerrain.terrainData.treePrototypes = Tree;
					}
				}		
			}
			
			//WINTER!
			if (ActualTimeGame.month == Seasons.Winter.winterMonth && ActualTimeGame.days == Seasons.Winter.winterDay) {
				oneTimeFunction = false; 
				oneTimeFunction2 = false;
				oneTimeFunction3 = false;
				if (oneTimeFunction4 == false) { 
					oneTimeFunction4 = true;
					
					SpringTimeCheck = false;
					SummerTimeCheck = false;
					AuttumTimeCheck = false;
					WinterTimeCheck = true;
					
					if (SplashScreens.SplashScreensInGame == true) SplashScreens.SplashTextures.winterSplash.guiTexture.enabled = true; 
					if (Terrain.activeTerrain != null) {
						if (Detail.Length > 0) {Detail[0].healthyColor = Seasons.Winter.grassColorHealthyWinter; Detail[0].dryColor = Seasons.Winter.grassColorHealthyWinter;} 
						if (Detail.Length > 1) {Detail[1].healthyColor = Seasons.Winter.grassColorHealthyWinter; Detail[1].dryColor = Seasons.Winter.grassColorHealthyWinter;} 
						if (Detail.Length > 2) {Detail[2].healthyColor = Seasons.Winter.grassColorHealthyWinter; Detail[2].dryColor = Seasons.Winter.grassColorDryWinter;} 
						if (Detail.Length > 3) {Detail[3].healthyColor = Seasons.Winter.grassColorHealthyWinter; Detail[3].dryColor = Seasons.Winter.grassColorHealthyWinter;} 
						if (Detail.Length > 4) {Detail[4].healthyColor = Seasons.Winter.grassColorHealthyWinter; Detail[4].dryColor = Seasons.Winter.grassColorHealthyWinter;}
												
						for (int index = 0; index < Seasons.Winter.winterTexturesSeason.texturesWinter.Length; index++) if (Seasons.Winter.winterTexturesSeason.texturesWinter[index] != null) Splats[index].texture = Seasons.Winter.winterTexturesSeason.texturesWinter[index];
						for (int index = 0; index < Seasons.Winter.winterTrees.treesWinter.Length; index++) if (Seasons.Winter.winterTrees.treesWinter[index] != null) Tree[index].prefab = Seasons.Winter.winterTrees.treesWinter[index];
						
						Terrain.activeTerrain.terrainData.detailPrototypes = Detail;
						Terrain.activeTerrain.terrainData.splatPrototypes = Splats;
						Terrain.activeTerrain.terrainData.treePrototypes = Tree;
	
					}
				}		
			}
		}
	}

	
	/// <summary>
	/// Fades whichever season splash textures are enabled, using one shared alpha. Each run takes
	/// one fade step. Once alpha reaches 0.5 the run waits waitTime seconds, and any later run that
	/// starts with alpha still at 0.5 or more waits again. splashUpdating stays true across the
	/// wait, so FixedUpdate starts no new run meanwhile.
	/// </summary>
	public virtual IEnumerator SplashUpdate() {
		splashUpdating = true;
		
		// With splash screens off the coroutine finishes at once, in the same call that started
		// it.
		if (SplashScreens.SplashScreensInGame == true) {
			//splashTextures Spring
			if (SplashScreens.SplashTextures.springSplash.guiTexture.enabled == true) {
				//fadeIn
				if (Lerping == true) {
					// Lerping toward 1 by fadeInTime * deltaTime closes that fraction of the gap
					// per run. With fadeInTime 2 and a 0.02 s step that is 4% per run, so alpha
					// goes 0, 0.04, 0.078 and passes 0.5 after about 17 runs.
					alpha = Mathf.Lerp(alpha, 1, SplashScreens.fadeInTime * Time.deltaTime);
					// The RGB stays at a fixed 0.4 grey; only alpha changes.
					SplashScreens.SplashTextures.springSplash.guiTexture.color = new Color(0.4f, 0.4f, 0.4f, alpha);
				}
				
				//holdon
				if (alpha >= 0.5f) {
					// Execution resumes here after waitTime seconds, and the switch to fading out
					// happens only after that.
					yield return new WaitForSeconds(SplashScreens.waitTime);
					Lerping = false;
				}
			
				//fadeOut
				if (Lerping == false) {
					// The target is -0.5 rather than 0, so alpha actually crosses 0 instead of
					// only approaching it; the off test below needs alpha <= 0.
					alpha = Mathf.Lerp(alpha, -0.5f, SplashScreens.fadeOutTime * Time.deltaTime);
					SplashScreens.SplashTextures.springSplash.guiTexture.color = new Color(0.4f, 0.4f, 0.4f, alpha);
				}
							
				//off
				if (alpha <= 0 && Lerping == false) {
					// Disabling the texture ends this splash. Resetting alpha and Lerping readies
					// the shared state for the next one.
					SplashScreens.SplashTextures.springSplash.guiTexture.enabled = false;
					alpha = 0;
					Lerping = true;
				}
			}
			
			
			//splashTextures Summer
			if (SplashScreens.SplashTextures.summerSplash.guiTexture.enabled == true) {
				//fadeIn
				if (Lerping == true) {
					// Summer repeats the spring fade on its own texture. All four share alpha and
					// Lerping, so two enabled textures would each step the same alpha in one run.
					alpha = Mathf.Lerp(alpha, 1, SplashScreens.fadeInTime * Time.deltaTime);
					SplashScreens.SplashTextures.summerSplash.guiTexture.color = new Color(0.4f, 0.4f, 0.4f, alpha);
				}
				
				//holdon
				if (alpha >= 0.5f) {
					yield return new WaitForSeconds(SplashScreens.waitTime);
					Lerping = false;
				}
			
				//fadeOut
				if (Lerping == false) {
					alpha = Mathf.Lerp(alpha, -0.5f, SplashScreens.fadeOutTime * Time.deltaTime);
					SplashScreens.SplashTextures.summerSplash.guiTexture.color = new Color(0.4f, 0.4f, 0.4f, alpha);
				}
							
				//off
				if (alpha <= 0 && Lerping == false) {
					SplashScreens.SplashTextures.summerSplash.guiTexture.enabled = false;
					alpha = 0;
					Lerping = true;
				}
			}
			
			
			//splashTextures Auttum
			if (SplashScreens.SplashTextures.auttumSplash.guiTexture.enabled == true) {
				//fadeIn
				if (Lerping == true) {
					// Autumn fade, with the same steps on the autumn texture.
					alpha = Mathf.Lerp(alpha, 1, SplashScreens.fadeInTime * Time.deltaTime);
					SplashScreens.SplashTextures.auttumSplash.guiTexture.color = new Color(0.4f, 0.4f, 0.4f, alpha);
				}
				
				//holdon
				if (alpha >= 0.5f) {
					yield return new WaitForSeconds(SplashScreens.waitTime);
					Lerping = false;
				}
			
				//fadeOut
				if (Lerping == false) {
					alpha = Mathf.Lerp(alpha, -0.5f, SplashScreens.fadeOutTime * Time.deltaTime);
					SplashScreens.SplashTextures.auttumSplash.guiTexture.color = new Color(0.4f, 0.4f, 0.4f, alpha);
				}
							
				//off
				if (alpha <= 0 && Lerping == false) {
					SplashScreens.SplashTextures.auttumSplash.guiTexture.enabled = false;
					alpha = 0;
					Lerping = true;
				}
			}
			
			
			//splashTextures Winter
			if (SplashScreens.SplashTextures.winterSplash.guiTexture.enabled == true) {
				//fadeIn
				if (Lerping == true) {
					// Winter fade, with the same steps on the winter texture.
					alpha = Mathf.Lerp(alpha, 1, SplashScreens.fadeInTime * Time.deltaTime);
					SplashScreens.SplashTextures.winterSplash.guiTexture.color = new Color(0.4f, 0.4f, 0.4f, alpha);
				}
				
				//holdon
				if (alpha >= 0.5f) {
					yield return new WaitForSeconds(SplashScreens.waitTime);
					Lerping = false;
				}
			
				//fadeOut
				if (Lerping == false) {
					alpha = Mathf.Lerp(alpha, -0.5f, SplashScreens.fadeOutTime * Time.deltaTime);
					SplashScreens.SplashTextures.winterSplash.guiTexture.color = new Color(0.4f, 0.4f, 0.4f, alpha);
				}
							
				//off
				if (alpha <= 0 && Lerping == false) {
					SplashScreens.SplashTextures.winterSplash.guiTexture.enabled = false;
					alpha = 0;
					Lerping = true;
				}
			}
			
		} //splashTextures if 
		// Reached only after any wait has finished; this is what lets FixedUpdate start the next
		// run.
		splashUpdating = false;
	}

	
	
	
	/// <summary>
	/// Moves the sun from the sunrise helper to the sunset helper during sunrise, day and sunset.
	/// It slerps between the helpers' offsets from a centre midway between them and 0.1 lower, then
	/// adds the centre back. Vector3.Slerp clamps frac to [0, 1], so once frac passes 1 the sun
	/// rests at the sunset helper until night.
	/// </summary>
	public virtual void SunTrajectory() {
		
		// Zeroing frac2 makes the moon start its next night from the sunrise helper.
		if (sunRise == true || day== true || sunSet == true) { if (frac2 != 0) frac2 = 0;
			if ((LightSettings.Sun != null ) && (LightSettings.dinamicLight== true)) {
				// The moon is hidden only while dinamicLight is on and a Sun is set; otherwise it
				// keeps its state.
				if (LightSettings.Moon != null) LightSettings.Moon.SetActive(false);
				// For example, with timeSpeed 400 and divTime 52000 at a 0.02 s step, frac grows
				// by about 0.000154 per step and reaches 1 after 130 real seconds, which is 52000
				// game seconds.
				frac += Time.deltaTime * (ActualTimeGame.timeSpeed / divTime);
				Vector3 center = (GeneralSettings.Helpers.sunrise.position + GeneralSettings.Helpers.sunset.position) * 0.5f;
				// Lowering the centre makes both offsets lean 0.1 upward. Without it the two
				// vectors would point in opposite directions, where the plane of Slerp's rotation
				// is undefined. With it, the shorter rotation between them passes over the top, so
				// the arc rises.
				center -= new Vector3(0, 0.1F, 0);
				Vector3 riseRelCenter= GeneralSettings.Helpers.sunrise.position - center;
				Vector3 setRelCenter= GeneralSettings.Helpers.sunset.position - center;
				LightSettings.Sun.transform.position = Vector3.Slerp(riseRelCenter, setRelCenter, frac);
				LightSettings.Sun.transform.position += center;
			}
		}
	}
	
	/// <summary>
	/// Night counterpart of SunTrajectory. It shows the moon and moves it along the same arc using
	/// frac2, which grows by deltaTime * timeSpeed over a fixed 24000 instead of divTime. Zeroing
	/// frac here makes the sun's next crossing start at the sunrise helper.
	/// </summary>
	public virtual void MoonTrajectory() {
		
		if (night == true) {  if (frac != 0) frac = 0;
			if ((LightSettings.Moon != null ) && (LightSettings.moonInGame== true)) {
				LightSettings.Moon.SetActive(true);
				frac2 += Time.deltaTime * (ActualTimeGame.timeSpeed / 24000);
				Vector3 center = (GeneralSettings.Helpers.sunrise.position + GeneralSettings.Helpers.sunset.position) * 0.5f;
				center -= new Vector3(0, 0.1F, 0);
				Vector3 riseRelCenter= GeneralSettings.Helpers.sunrise.position - center;
				Vector3 setRelCenter= GeneralSettings.Helpers.sunset.position - center;
				LightSettings.Moon.transform.position = Vector3.Slerp(riseRelCenter, setRelCenter, frac2);
				LightSettings.Moon.transform.position += center;
			}
		}
	}
	
	/// <summary>
	/// Eases the sun and horizon sprite tints toward the current phase's target by timeLerpSun per
	/// step. The factor starts at 0 and is reset at the end, so it is normally deltaTime, 2% of the
	/// gap at a 0.02 s step. During sunrise SkyPhases adds another deltaTime after the reset,
	/// making it 4%. Before any phase flag is set, on the very first step, nothing changes.
	/// </summary>
	public virtual void Fades () {
		
		if (timeLerpSun < 1 || timeLerpSun == 0) timeLerpSun += Time.deltaTime / 1;
		
		
		// Sunrise and sunset restore the full starting tint captured in Awake. Day keeps the sun
		// at alpha 0.8 and hides the horizon glow, and night fades both to alpha 0.
		if (sunRise == true || sunSet == true) {
			sunTex.renderer.material.SetColor("_TintColor",Color.Lerp (sunTex.renderer.material.GetColor("_TintColor"), sunColor2, timeLerpSun)); //color up	
			sunHorizonTex.renderer.material.SetColor("_TintColor",Color.Lerp (sunHorizonTex.renderer.material.GetColor("_TintColor"), sunHorizonColor2, timeLerpSun)); //color up
		}	
		
		if (day == true) {
			sunTex.renderer.material.SetColor("_TintColor",Color.Lerp (sunTex.renderer.material.GetColor("_TintColor"), sunColor3, timeLerpSun)); //color day
			sunHorizonTex.renderer.material.SetColor("_TintColor",Color.Lerp (sunHorizonTex.renderer.material.GetColor("_TintColor"), sunHorizonColor3, timeLerpSun)); //color day
		}
		
		if (night == true) {
			sunTex.renderer.material.SetColor("_TintColor",Color.Lerp (sunTex.renderer.material.GetColor("_TintColor"), sunColor, timeLerpSun)); //color down
			sunHorizonTex.renderer.material.SetColor("_TintColor",Color.Lerp (sunHorizonTex.renderer.material.GetColor("_TintColor"), sunHorizonColor, timeLerpSun)); //color down
		}
		
		// Without this reset the factor would climb to 1 within about 50 steps, and from then on
		// every tint change would snap.
		timeLerpSun = 0;
	}
	
	
	/// <summary>
	/// Only reports setup problems through Debug.Log and changes no state, so Awake carries on
	/// after any message.
	/// </summary>
	public virtual void Helpers () {
		//Check Moon, the project needs a moon to call forward phases
		if (LightSettings.Moon == null && (LightSettings.moonInGame == true)) Debug.Log("You need to setup a [Moon] in SkySphere Manager!");
		//Check Sun
		if ((LightSettings.dinamicLight == true) && (LightSettings.Sun == null)) Debug.Log("You need to setup a [Sun] in SkySphere Manager!");
		//Check Sunrise
		if (GeneralSettings.Helpers.sunrise == null) Debug.Log("Critic!: You need to set up a [sunrise helper], if you don't know, put the prefab of SkySphere again");
		//Check Sunset
		if (GeneralSettings.Helpers.sunset == null) Debug.Log("Critic!: You need to set up a [sunset helper], if you don't know, put the prefab of SkySphere again");
		
		// RenderSettings.fog is the scene's own fog switch; dinamicFog only drives the fog mode
		// and color.
		if (RenderSettings.fog == false && FogSettings.dinamicFog == true) Debug.Log("You checked dinamic fog, but you didn't check fog in Render Settings!");
		if (CloudSettings.clouds == null && CloudSettings.cloudsInGame == true) Debug.Log("You need to setup [Clouds]");
	}

    /// <summary>
    /// A static field outlives the object, so the reference is cleared when the application quits.
    /// </summary>
    public virtual void OnApplicationQuit() {
		instance = null;
	}



	/// <summary>
	/// Stores the first active SkyProject that FindObjectOfType returns in the static instance, and
	/// logs a message when there is none.
	/// </summary>
	public virtual void Main() {
		instance = (SkyProject) FindObjectOfType(typeof(SkyProject));
		if (instance == null) Debug.Log("Couldn't locate SkyProject in the scene.");
	}
}
