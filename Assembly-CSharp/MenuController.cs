/*
 * Drives the main menu scene. It switches between the menu, level select, store, settings and quit
 * panels, shows or hides ads at each switch, and starts the chosen level. The level choice lives
 * in the static selectedLevel: lockUnlockLevels seeds it from saved progress, levelBtnClicked
 * updates it, and playBtnClickedLevel may divert to a recommended-weapon dialog before
 * playlevelnow hands the level number to the loading object. Escape in Update routes to the same
 * handlers as the on-screen buttons. Delayed calls go through Invoke and StartCoroutine by method
 * name, so renaming those methods silently stops them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuController : MonoBehaviour {
	
	public GameObject Next, Airplane;
	/// <summary>
	/// MenuBool is static, so once playBtnClickStore clears it, it stays false for the rest of the
	/// run and the once-only store interstitial is not shown again.
	/// </summary>
	public static bool MenuBool = true, loadingBool;
	
	/// <summary>
	/// 1-based level number. It is static so lockUnlockLevels, the level buttons and
	/// playBtnClickedLevel all share it.
	/// </summary>
	public static int selectedLevel = 1;
	public GameObject tower1;
	public hoMove move;
	public GameObject TempLoading;

	[HideInInspector]
	public GameObject remove_ad_btn;

	public GameObject menuCanvas;
	public GameObject levelCanvas;
	public GameObject quitDialog;
	public GameObject settingDialog;
	public GameObject loading_level,storePanel,storeCam,storeModels,recommendedWeaponDlg;

	[HideInInspector]
	public UnityEngine.UI.Button[] levelBtns;

	[HideInInspector]
	public GameObject soundOn, soundOff, musicOn, musicOff;
	public GameObject env;

	public UnityEngine.UI.Text cashTxt;
	/// <summary>
	/// True while the recommended-weapon dialog is up. Update uses it to stop one Escape press from
	/// also leaving the store.
	/// </summary>
	private bool isrecomendeddlg;
	bool quit=false;
	void Start () //function get called when scene has been loaded
	{
		tower1.SetActive (true);
		storeCam.SetActive(false);
		storeModels.SetActive(false);
		// GetInt yields 0 when the key is absent. lockUnlockLevels recalculates this value
		// whenever the level canvas opens.
		selectedLevel = PlayerPrefs.GetInt ("UnlockLevel");

		// A missing RemoveAds key also reads as 0, so the button stays hidden in that case too.
		if(PlayerPrefs.GetInt("RemoveAds")==0){
			remove_ad_btn.SetActive(false);
		}
		
		Invoke ("show_banner", 0.2f);
	}

	void show_banner () {
		AdsManager.Instance.showBanner();
	}

	void show_bannerAtBottom () {
		AdsManager.Instance.showBannerBottom();
	}

	void showQuitAds () {
		AdsManager.Instance.QuitAD();
	}
	
	void Update () {//function gets called every frame
		// Re-read every frame, so cash written to PlayerPrefs elsewhere, such as video rewards,
		// shows at once.
		cashTxt.text = "$"+PlayerPrefs.GetInt("totalCash");

		// Disabling the component while the canvas is hidden makes its OnEnable run again on the
		// first frame the canvas reappears, which refreshes locks and selection.
		if (levelCanvas.activeSelf) {
			levelCanvas.GetComponent<lockUnlockLevels>().enabled = true;
		} else {
			levelCanvas.GetComponent<lockUnlockLevels>().enabled = false;
		}

		if (Input.GetKeyDown(KeyCode.Escape))	
		{	
			if(quitDialog.activeSelf)
			{
				noBtnClickedQuitDialog();
			}
			else
			{
				// The flag is cleared only 0.1 s later, so the check below still sees it set in
				// this frame and the store stays open; a second Escape then leaves the store.
				if(recommendedWeaponDlg.activeSelf && storePanel.activeSelf)
				{
					backBtnRecommendedWeaponDlgescape();
					Invoke("falserecommended",0.1f);
				}

				if(levelCanvas.activeSelf || storePanel.activeSelf)
				{
					if(!isrecomendeddlg)
						backBtnClickLevels();
				}
				else if(settingDialog.activeSelf)
				{
					crossBtnClickSettingDialog();
					AdsManager.Instance.hideLargeNativeAd();
				}
				else
				{
					// With no panel open, Escape opens the quit dialog with its ads, hides the
					// menu and pauses music. noBtnClickedQuitDialog reverses these steps.
					quitDialog.SetActive(true);
					Invoke("showQuitAds",0.2f);
					AdsManager.Instance.showNativeAds("large");
					menuCanvas.SetActive(false);
					PlaySound.PauseBgMusic();
				}
			}
		}
	}

	void falserecommended()
	{
		isrecomendeddlg=false;
	}

	public void shareBtnClicked()
	{
		SocialNetworks.ShareURL("Airport Snipper Shooting Hunt", "https://play.google.com/store/apps/details?id=com.airport.sniper.shooting.hunt");
		PlaySound.instance.PlayButtonSound();
	}
	public void moreBtnClicked()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		PlaySound.instance.PlayButtonSound();
	}

	public void settingBtnClicked()
	{
		sound_MusicSet();
		settingDialog.SetActive(true);
		menuCanvas.SetActive(false);
		PlaySound.instance.PlayButtonSound();
		AdsManager.Instance.showNativeAds("large");
	}
	
	/// <summary>
	/// Swaps the top banner for a bottom one, shown 1 s later, while level select is open.
	/// </summary>
	public void playBtnClickedMenu () {
		levelCanvas.SetActive(true);
		AdsManager.Instance.hideBanner();
		Invoke ("show_bannerAtBottom", 1f);
		menuCanvas.SetActive(false);
		PlaySound.instance.PlayButtonSound();

	}	

	/// <summary>
	/// Also serves as the back action from the store. It restores the environment, closes every
	/// store object, and brings the top banner back after 1.5 s.
	/// </summary>
	public void backBtnClickLevels()
	{
		menuCanvas.SetActive(true);
		AdsManager.Instance.hideBannerBottom();
		Invoke ("show_banner", 1.5f);
		levelCanvas.SetActive(false);
		PlaySound.instance.PlayButtonSound();
		env.SetActive(true);
		storePanel.SetActive(false);
		storeCam.SetActive(false);
		storeModels.SetActive(false);
	}

	public void yesBtnClickedQuitDialog()
	{
		Application.Quit();
		PlaySound.instance.PlayButtonSound();
	}
	
	public void noBtnClickedQuitDialog()
	{
		quitDialog.SetActive(false);
		menuCanvas.SetActive(true);
		PlaySound.BgMusicCheck();
		PlaySound.instance.PlayButtonSound();
		AdsManager.Instance.hideLargeNativeAd();
	}

	/// <summary>
	/// Shows the temporary loading overlay for 3 s of scaled time.
	/// </summary>
	IEnumerator loading1 ()
	{
		TempLoading.SetActive(true);
		yield return new WaitForSeconds (3f);
		TempLoading.SetActive(false);

	}
	/// <summary>
	/// With isAdmobinMenu false, the interstitial shows only on the first store visit of the run,
	/// tracked by MenuBool; with it true, it shows on every visit. Both paths show the 3 s overlay
	/// and fire the ad 0.2 s later.
	/// </summary>
	public void playBtnClickStore()
	{
		if(!GamePlayBtnHandler.isAdmobinMenu)
		{
			StartCoroutine("loading1");
			if(MenuBool) {
				Debug.Log("show");
				MenuBool = false;
				Invoke("showAdmob",0.2f);
			}
		}
		else
		{
			StartCoroutine("loading1");
			
			Invoke("showAdmob",0.2f);
		}
		
		loadingBool = true;
		storePanel.SetActive(true);
		storeCam.SetActive(true);
		levelCanvas.SetActive(false);
		env.SetActive(false);
		storeModels.SetActive(true);
		recommendedWeaponDlg.SetActive(false);
		isrecomendeddlg=false;
		PlaySound.instance.PlayButtonSound();
		AdsManager.Instance.hideBannerBottom();
	}

	/// <summary>
	/// Button version of closing the dialog. The Escape version leaves the flag and the sound to
	/// Update's delayed reset.
	/// </summary>
	public void backBtnRecommendedWeaponDlg()
	{
		recommendedWeaponDlg.SetActive(false);
		storeModels.SetActive(true);
		isrecomendeddlg=false;
		PlaySound.instance.PlayButtonSound();
	}

	public void backBtnRecommendedWeaponDlgescape()
	{
		recommendedWeaponDlg.SetActive(false);
		storeModels.SetActive(true);
	}

	/// <summary>
	/// Pressing Play while the dialog is already open starts the level anyway, so the dialog warns
	/// rather than blocks. Otherwise each level band checks owned weapons (PlayerPrefs flags equal
	/// to 1) and ShopController.weaponNumber, and shows the dialog when the combination falls
	/// short.
	/// </summary>
	public void playBtnClickedLevel () {
		if(recommendedWeaponDlg.activeInHierarchy)
		{
			playlevelnow();
		}
		else if(selectedLevel>=2 && ShopController.weaponNumber ==0)
		{
			// Reached for level 2 and up with weaponNumber 0. This check runs first, so the bands
			// below only ever see a nonzero weaponNumber.
			recommendedWeaponDlg.SetActive(true);
			storeModels.SetActive(false);
			isrecomendeddlg=true;
		}
	
		else if(selectedLevel>=3 && selectedLevel<=4)
		{
			// Levels 3–4 play if MK-16 or KSVK is owned. Failing both, owning SMK-XS38 is enough;
			// otherwise the dialog shows.
			if(PlayerPrefs.GetInt("MK-16-RIFLE")==1 ||PlayerPrefs.GetInt("KSVK-SNIPER-RIFLE")==1)
			{
				playlevelnow();
			}
			else if(PlayerPrefs.GetInt("SMK-XS38")!=1)
			{
				recommendedWeaponDlg.SetActive(true);
				isrecomendeddlg=true;
				storeModels.SetActive(false);
			}
			else
				playlevelnow();
		}
		else if(selectedLevel>=5 && selectedLevel<=6)
		{
			// Levels 5–6: with KSVK owned, weaponNumber must be 2 or 3. Without KSVK, MK-16 must
			// be owned and weaponNumber must not be 1. Example: level 5, KSVK owned, weaponNumber
			// 1 shows the dialog.
			if(PlayerPrefs.GetInt("KSVK-SNIPER-RIFLE")==1)
			{
				if(ShopController.weaponNumber ==3||ShopController.weaponNumber ==2)
				{
					playlevelnow();
				}
				else
				{
					recommendedWeaponDlg.SetActive(true);
					isrecomendeddlg=true;
					storeModels.SetActive(false);
				}
			}
			else if(PlayerPrefs.GetInt("MK-16-RIFLE")!=1)
			{
				recommendedWeaponDlg.SetActive(true);
				isrecomendeddlg=true;
				storeModels.SetActive(false);
			}
			else if(ShopController.weaponNumber ==1)
			{
				recommendedWeaponDlg.SetActive(true);
				isrecomendeddlg=true;
				storeModels.SetActive(false);
			}
			else
				playlevelnow();
		}
		else if(selectedLevel>=6)
		{
			// Reached only for level 7 and up, since level 6 matched the band above. It needs KSVK
			// owned and weaponNumber outside 0–2.
			if(PlayerPrefs.GetInt("KSVK-SNIPER-RIFLE")!=1)
			{
				
				recommendedWeaponDlg.SetActive(true);
				isrecomendeddlg=true;
				storeModels.SetActive(false);
			}
			else if(ShopController.weaponNumber ==1||ShopController.weaponNumber ==2 || ShopController.weaponNumber ==0)
			{
				recommendedWeaponDlg.SetActive(true);
				isrecomendeddlg=true;
				storeModels.SetActive(false);
			}
			else
				playlevelnow();
		}
		else
		{
			// Levels below 3 that passed the first check play directly, for example level 2 with
			// weaponNumber 1.
			playlevelnow();
		}
		
		PlaySound.instance.PlayButtonSound();
		
		
	}


	void showAdmob()
	{
		AdsManager.Instance.ShowInterstitail();
		
	}
	
	/// <summary>
	/// Closes every store object, then starts loading only when the unlock level reaches
	/// selectedLevel; otherwise nothing loads.
	/// </summary>
	void playlevelnow () {
		storeModels.SetActive(false);
		storePanel.SetActive(false);
		storeCam.SetActive(false);
		recommendedWeaponDlg.SetActive(false);
		isrecomendeddlg=false;

		
		// Compared against the static copy kept by staticGameValue, not read from PlayerPrefs
		// here.
		if (staticGameValue.UnlockLevel >= selectedLevel) 
		{
			// Without a loading object, the method returns before the closing button sound.
			if(loading_level==null)
				return ;
			loading_level.SetActive(true);
			// The loader gets the level number only for levels 1 to 6; higher levels activate it
			// but send nothing. DontRequireReceiver keeps a missing handler from logging an error.
			if (selectedLevel == 1)
				loading_level.BroadcastMessage ("pass_loading_level",  1 , SendMessageOptions.DontRequireReceiver);
			else if (selectedLevel == 2)
				loading_level.BroadcastMessage ("pass_loading_level",  2 , SendMessageOptions.DontRequireReceiver);
			else if (selectedLevel == 3)
				loading_level.BroadcastMessage ("pass_loading_level",  3 , SendMessageOptions.DontRequireReceiver);
			else if (selectedLevel == 4)
				loading_level.BroadcastMessage ("pass_loading_level",  4 , SendMessageOptions.DontRequireReceiver);
			
			else if (selectedLevel == 5)
				loading_level.BroadcastMessage ("pass_loading_level",  5 , SendMessageOptions.DontRequireReceiver);
			else if (selectedLevel == 6)
				loading_level.BroadcastMessage ("pass_loading_level",  6 , SendMessageOptions.DontRequireReceiver);
		
		}
	
		PlaySound.instance.PlayButtonSound();
		
	}
	
	public void crossBtnClickSettingDialog()
	{
		settingDialog.SetActive(false);
		menuCanvas.SetActive(true);
		PlaySound.instance.PlayButtonSound();
		AdsManager.Instance.hideLargeNativeAd();
	}

	public void soundToggleBtnClicked()
	{
		// The toggle returns the newly saved state, where 1 means on, and the icons follow it.
		if(MyAudioSettings.ToggleSaveSoundEffectsSettings()==1)
		{
			soundOn.SetActive(true);
			soundOff.SetActive(false);
		}
		else
		{
			soundOff.SetActive(true);
			soundOn.SetActive(false);
		}
		PlaySound.instance.PlayButtonSound();
	}

	public void musicToggleBtnClicked()
	{
		if(MyAudioSettings.ToggleSaveBackgroundSoundSettings()==1)
		{
			musicOn.SetActive(true);
			musicOff.SetActive(false);
		}
		else
		{
			musicOff.SetActive(true);
			musicOn.SetActive(false);
		}
		PlaySound.instance.PlayButtonSound();
		PlaySound.BgMusicCheck();
	}


	/// <summary>
	/// Syncs the settings icons to the stored values before the dialog opens; 1 means on.
	/// </summary>
	void sound_MusicSet()
	{
		if(MyAudioSettings.soundEffects==1)
		{
			soundOn.SetActive(true);
			soundOff.SetActive(false);
		}
		else
		{
			soundOff.SetActive(true);
			soundOn.SetActive(false);
		}

		if(MyAudioSettings.background==1)
		{
			musicOn.SetActive(true);
			musicOff.SetActive(false);
		}
		else
		{
			musicOff.SetActive(true);
			musicOn.SetActive(false);
		}
	}


	/// <summary>
	/// btn is 1-based. For example, btn 3 makes levelBtns[2] fully opaque, dims the rest to alpha
	/// 0.5 and sets selectedLevel to 3. A btn outside the array leaves selectedLevel unchanged but
	/// still dims every button.
	/// </summary>
	public void levelBtnClicked(int btn)
	{	Next.SetActive(true);
		for( int a=0 ; a<levelBtns.Length ; a++)
		{
			if(a==btn-1)
			{
				levelBtns[a].image.color = new Color(levelBtns[a].image.color.r, levelBtns[a].image.color.g , levelBtns[a].image.color.b , 1.0f);
				selectedLevel = btn;
			}
			else
			{
				levelBtns[a].image.color = new Color(levelBtns[a].image.color.r, levelBtns[a].image.color.g , levelBtns[a].image.color.b , 0.5f);
			}
		}
		
		PlaySound.instance.PlayButtonSound();
	}

	/// <summary>
	/// Hides the Next button that levelBtnClicked shows.
	/// </summary>
	public void locked_levels()
	{
		Next.SetActive(false);
	}
	
	/// <summary>
	/// Relies on the level pages being the canvas's children at indexes 3 and 4. Each call shows
	/// one page and hides the other, so it acts as a toggle and behaves exactly like
	/// prevlevelsbtnclick.
	/// </summary>
	public void nextlevelsbtnclick()
	{	if (!levelCanvas.transform.GetChild (3).gameObject.activeInHierarchy) 
		{
			levelCanvas.transform.GetChild (3).gameObject.SetActive (true);
			levelCanvas.transform.GetChild (4).gameObject.SetActive (false);
		} else {
			levelCanvas.transform.GetChild (4).gameObject.SetActive (true);
			levelCanvas.transform.GetChild (3).gameObject.SetActive (false);
		}
		PlaySound.instance.PlayButtonSound();		
	}

	public void prevlevelsbtnclick()
	{

		if (!levelCanvas.transform.GetChild (3).gameObject.activeInHierarchy) {
			levelCanvas.transform.GetChild (3).gameObject.SetActive (true);
			levelCanvas.transform.GetChild (4).gameObject.SetActive (false);
		} else {
			levelCanvas.transform.GetChild (4).gameObject.SetActive (true);
			levelCanvas.transform.GetChild (3).gameObject.SetActive (false);
		}

		PlaySound.instance.PlayButtonSound();
	}
}
