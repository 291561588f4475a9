/*
 * Declares only data: serializable classes with no methods, whose public fields Unity shows and
 * saves in the inspector when a component holds them. Nested classes split each group by season or
 * by phase of the day. Every nested settings object and array is created in its field initialiser,
 * so a new instance has empty arrays and no null sub-objects. Unity saves each field under its
 * name as written, so renaming one drops the value stored under the old name.
 */
using UnityEngine;

/// <summary>
/// The settings that SkyProject shows in the inspector, grouped as it reads them.
/// </summary>
[System.Serializable]
public class generalSettings {
	public Camera mainCamera;
	public int skyProjectLayer;
	public Terrain terrainvar;
	/// <summary>
	/// Made here so Helpers can be read without a null check; its sunrise and sunset Transforms
	/// still start null.
	/// </summary>
	public helpers Helpers = new helpers();

	[System.Serializable]
	public class helpers {
		public Transform sunrise, sunset;
	}
}

[System.Serializable]
public class colorsDay {
	/// <summary>
	/// The only float in colorsDay, beside four top and bottom pairs, eight colours that each start
	/// as Color's default (0, 0, 0, 0).
	/// </summary>
	public float blendTimeColor;
	public sunRiseColors SunRiseColors = new sunRiseColors();
	public dayColors DayColors = new dayColors();
	public sunSetColors SunSetColors = new sunSetColors();
	public nightColors NightColors = new nightColors();

	/// <summary>
	/// The four pair classes have the same shape but are distinct types, so one cannot be assigned
	/// to a field of another.
	/// </summary>
	[System.Serializable]
	public class sunRiseColors { public Color sunRiseColorTop, sunRiseColorBottom; }
	[System.Serializable]
	public class dayColors { public Color dayColorTop, dayColorBottom; }
	[System.Serializable]
	public class sunSetColors { public Color sunSetColorTop, sunSetColorBottom; }
	[System.Serializable]
	public class nightColors { public Color nightColorTop, nightColorBottom; }
}

[System.Serializable]
public class lightSettings {
	public GameObject Sun, Moon;
	public bool dinamicLight, dinamicAmbientLight, moonInGame;
	/// <summary>
	/// The three groups share one shape: four values, one per phase from sunrise to night, and a
	/// single blend float.
	/// </summary>
	public lightColors LightColors = new lightColors();
	public intensities Intensities = new intensities();
	public lightAmbientColors LightAmbientColors = new lightAmbientColors();

	[System.Serializable]
	public class lightColors {
		public Color SunRiseLight, DayLight, SunSetLight, NightLight;
		public float blendTimeColorLight;
	}

	[System.Serializable]
	public class intensities {
		public float sunRiseIntensity, dayIntensity, sunSetIntensity, nightIntensity;
		public float blendTimeIntensity;
	}

	[System.Serializable]
	public class lightAmbientColors {
		public Color SunRiseAmbientColor, DayAmbientColor, SunSetAmbientColor, NightAmbientColor;
		public float blendTimeAmbientColor;
	}
}

[System.Serializable]
public class fogSettings {
	public modeOfTheFog ModeOfTheFog;
	public bool dinamicFog;
	public float startDistance, endDistance, density;
	public colorsFog ColorsFog = new colorsFog();

	[System.Serializable]
	public class colorsFog {
		/// <summary>
		/// Same shape as the light groups: four fog colours, one per phase, and one blend float.
		/// </summary>
		public Color SunRiseFog, DayFog, SunSetFog, NightFog;
		public float blendFog;
	}
}

[System.Serializable]
public class cloudSettings {
	public GameObject clouds;
	public bool cloudsInGame;
	public float blendTimeClouds;
	public cloudsColors CloudsColors = new cloudsColors();

	[System.Serializable]
	public class cloudsColors {
		/// <summary>
		/// Unlike the light and fog groups, this class has no blend float; blendTimeClouds sits one
		/// level up in cloudSettings.
		/// </summary>
		public Color SunRiseCloudsColor, DayCloudsColor, SunSetCloudsColor, NightCloudsColor;
	}
}

/// <summary>
/// Each season starts on its month and day, and then swaps the terrain's grass colours, textures
/// and trees.
/// </summary>
[System.Serializable]
public class seasons {
	/// <summary>
	/// The four season objects exist whatever seasonsInGame holds, since their initialisers make
	/// them.
	/// </summary>
	public bool seasonsInGame;
	public spring Spring = new spring();
	public summer Summer = new summer();
	public auttum Auttum = new auttum();
	public winter Winter = new winter();

	/// <summary>
	/// The four season classes share one layout but are separate types, so a field added to spring
	/// must be added to summer, auttum and winter as well.
	/// </summary>
	[System.Serializable]
	public class spring {
		public int springMonth, springDay;
		public Color grassColorHealthySpring, grassColorDrySpring;
		/// <summary>
		/// Made with an empty array inside, so a loop over texturesSpring runs zero times until the
		/// inspector fills it.
		/// </summary>
		public texturesSeason springTexturesSeason = new texturesSeason();
		public treesSeason springTrees = new treesSeason();

		[System.Serializable]
		public class texturesSeason { public Texture2D[] texturesSpring = new Texture2D[0]; }
		[System.Serializable]
		public class treesSeason { public GameObject[] treesSpring = new GameObject[0]; }
	}

	[System.Serializable]
	public class summer {
		public int summerMonth, summerDay;
		public Color grassColorHealthySummer, grassColorDrySummer;
		public texturesSeason summerTexturesSeason = new texturesSeason();
		public treesSeason summerTrees = new treesSeason();

		[System.Serializable]
		public class texturesSeason { public Texture2D[] texturesSummer = new Texture2D[0]; }
		[System.Serializable]
		public class treesSeason { public GameObject[] treesSummer = new GameObject[0]; }
	}

	[System.Serializable]
	public class auttum {
		public int auttumMonth, auttumDay;
		public Color grassColorHealthyAuttum, grassColorDryAuttum;
		public texturesSeason auttumTexturesSeason = new texturesSeason();
		public treesSeason auttumTrees = new treesSeason();

		[System.Serializable]
		public class texturesSeason { public Texture2D[] texturesAuttum = new Texture2D[0]; }
		[System.Serializable]
		public class treesSeason { public GameObject[] treesAuttum = new GameObject[0]; }
	}

	[System.Serializable]
	public class winter {
		public int winterMonth, winterDay;
		public Color grassColorHealthyWinter, grassColorDryWinter;
		public texturesSeason winterTexturesSeason = new texturesSeason();
		public treesSeason winterTrees = new treesSeason();

		[System.Serializable]
		public class texturesSeason { public Texture2D[] texturesWinter = new Texture2D[0]; }
		[System.Serializable]
		public class treesSeason { public GameObject[] treesWinter = new GameObject[0]; }
	}
}

[System.Serializable]
public class splashScreen {
	public bool SplashScreensInGame;
	public float fadeInTime, fadeOutTime, waitTime;
	public splashTextures SplashTextures = new splashTextures();

	[System.Serializable]
	public class splashTextures {
		public GameObject springSplash, summerSplash, auttumSplash, winterSplash;
	}
}

/// <summary>
/// Each phase of each season draws the temperature from its own range.
/// </summary>
[System.Serializable]
public class temperature {
	/// <summary>
	/// actualTemperature is one float beside sixteen ranges, four seasons times four phases, 32
	/// floats in all.
	/// </summary>
	public float actualTemperature;
	public springTemperature SpringTemperature = new springTemperature();
	public summerTemperature SummerTemperature = new summerTemperature();
	public auttumTemperature AuttumTemperature = new auttumTemperature();
	public winterTemperature WinterTemperature = new winterTemperature();

	/// <summary>
	/// Each range is two floats that start at 0, so an untouched range runs from 0 to 0.
	/// </summary>
	[System.Serializable]
	public class rangeSpring { public float minimumSpring, maximumSpring; }
	[System.Serializable]
	public class rangeSummer { public float minimumSummer, maximumSummer; }
	[System.Serializable]
	public class rangeAuttum { public float minimumAuttum, maximumAuttum; }
	[System.Serializable]
	public class rangeWinter { public float minimumWinter, maximumWinter; }

	[System.Serializable]
	public class springTemperature {
		/// <summary>
		/// Each field builds its own range object, so the four phases never share an instance and
		/// editing one leaves the rest alone.
		/// </summary>
		public rangeSpring SunRiseTemperatureSpring = new rangeSpring(), DayTemperatureSpring = new rangeSpring(), SunSetTemperatureSpring = new rangeSpring(), NightTemperatureSpring = new rangeSpring();
	}

	[System.Serializable]
	public class summerTemperature {
		public rangeSummer SunRiseTemperatureSummer = new rangeSummer(), DayTemperatureSummer = new rangeSummer(), SunSetTemperatureSummer = new rangeSummer(), NightTemperatureSummer = new rangeSummer();
	}

	[System.Serializable]
	public class auttumTemperature {
		public rangeAuttum SunRiseTemperatureAuttum = new rangeAuttum(), DayTemperatureAuttum = new rangeAuttum(), SunSetTemperatureAuttum = new rangeAuttum(), NightTemperatureAuttum = new rangeAuttum();
	}

	[System.Serializable]
	public class winterTemperature {
		public rangeWinter SunRiseTemperatureWinter = new rangeWinter(), DayTemperatureWinter = new rangeWinter(), SunSetTemperatureWinter = new rangeWinter(), NightTemperatureWinter = new rangeWinter();
	}
}

/// <summary>
/// Rain falls when a phase's random number is within the season's rainPercentage; randomType
/// against rainTypePercentage and the temperature choose light or heavy rain.
/// </summary>
[System.Serializable]
public class weather {
	public bool weatherInGame;
	public rainSettings RainSettings = new rainSettings();

	[System.Serializable]
	public class rainSettings {
		/// <summary>
		/// Static, so every rainSettings instance shares one value; Unity does not serialize static
		/// fields, so it is neither saved with the scene nor shown in the inspector.
		/// </summary>
		public static int randomNumber;
		public int randomType;
		public bool rainInGame;
		public GameObject rain;
		public float blendTimeLightRain, blendTimeHeavyRain, blendRain;
		/// <summary>
		/// Unlike seasons and temperature, all four seasons share the one seasonRain type, so a
		/// change to it reaches every season.
		/// </summary>
		public seasonRain SpringRain = new seasonRain(), SummerRain = new seasonRain(), AuttumRain = new seasonRain(), WinterRain = new seasonRain();
	}

	[System.Serializable]
	public class seasonRain {
		public float rainPercentage, rainTypePercentage;
		/// <summary>
		/// Each kind holds four phase colour sets, so one seasonRain carries 8 colorsRain and the
		/// four seasons 32, which is 96 colours.
		/// </summary>
		public rainKind LightRain = new rainKind(), HeavyRain = new rainKind();
	}

	[System.Serializable]
	public class rainKind {
		public float minimumTemperature, maximumTemperature, rainFade;
		public colorsRain SunRiseColorsRain = new colorsRain(), DayColorsRain = new colorsRain(), SunSetColorsRain = new colorsRain(), NightColorsRain = new colorsRain();
	}

	[System.Serializable]
	public class colorsRain {
		/// <summary>
		/// Unlike the pairs in colorsDay, each rain set adds an ambient colour to its top and
		/// bottom.
		/// </summary>
		public Color topColor, bottomColor, ambientColor;
	}
}

[System.Serializable]
public class timeGame {
	/// <summary>
	/// seconds is a float and keeps fractions, while minutes through year are whole ints; all start
	/// at 0 on a new instance.
	/// </summary>
	public float seconds;
	public int minutes, hour, days, month, year;
	// A float: SkyProject divides it by 24000 for the moon's arc.
	public float timeSpeed;
}
