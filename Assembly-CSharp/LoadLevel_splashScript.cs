using UnityEngine;
using System.Collections;

/// <summary>
/// The loading panel. It shows for loadingTime, then opens the level or the menu in GameController
/// and hides itself.
/// </summary>
public class LoadLevel_splashScript : MonoBehaviour {
	public static LoadLevel_splashScript instance;
	public float loadingTime = 1f;

	void Awake () {
		instance = this;
	}

	public void pass_loading_level (int level) {
		StartCoroutine(loading("Level_" + level));
	}

	public void loading_menu_corotine () {
		StartCoroutine(loading("MenuWindow"));
	}

	// Waits on real time: the pause menu reaches here while the time scale is 0.
	IEnumerator loading (string window) {
		float end = Time.realtimeSinceStartup + loadingTime;
		while (Time.realtimeSinceStartup < end)
			yield return null;
		GameController.instance.SendMessage(window);
		gameObject.SetActive(false);
	}
}
