using UnityEngine;

/// <summary>
/// The sound effects and background music switches, 1 on and 0 off, read from PlayerPrefs each
/// time. Both are on when nothing was saved.
/// </summary>
public class MyAudioSettings {
	public static int soundEffects { get { return PlayerPrefs.GetInt("SoundEffects", 1); } }
	public static int background { get { return PlayerPrefs.GetInt("BackgroundSound", 1); } }

	public static int ToggleSaveSoundEffectsSettings () {
		PlayerPrefs.SetInt("SoundEffects", 1 - soundEffects);
		PlayerPrefs.Save();
		return soundEffects;
	}

	public static int ToggleSaveBackgroundSoundSettings () {
		PlayerPrefs.SetInt("BackgroundSound", 1 - background);
		PlayerPrefs.Save();
		return background;
	}
}
