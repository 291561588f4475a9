using UnityEngine;

/// <summary>
/// The sound effects and background music switches, 1 on and 0 off, kept in PlayerPrefs. Both
/// start on when nothing was saved.
/// </summary>
public class MyAudioSettings {
	public static int soundEffects = PlayerPrefs.GetInt("SoundEffects", 1);
	public static int background = PlayerPrefs.GetInt("BackgroundSound", 1);

	public static int ToggleSaveSoundEffectsSettings () {
		soundEffects = 1 - soundEffects;
		PlayerPrefs.SetInt("SoundEffects", soundEffects);
		PlayerPrefs.Save();
		return soundEffects;
	}

	public static int ToggleSaveBackgroundSoundSettings () {
		background = 1 - background;
		PlayerPrefs.SetInt("BackgroundSound", background);
		PlayerPrefs.Save();
		return background;
	}
}
