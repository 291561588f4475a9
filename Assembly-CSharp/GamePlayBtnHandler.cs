/*
 * Runs the in-level user interface for a crow-shooting round. Each frame, Update counts down the
 * level timer, animates the reward counter, toggles pause on Escape, and detects completion once
 * every crow is dead. Completion and failure show their panels, set static state flags and
 * schedule ad calls through Invoke with short delays. The button handlers reset that state and
 * hand scene changes to GameController. Static fields such as isPause, LevelFail and isRectWork
 * carry this state between frames and are set here for use elsewhere.
 */
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GamePlayBtnHandler : MonoBehaviour
{
	public static bool LevelFail;
	public GameObject FailedDueToCrowHit, FailedDueToPlaneCrash,FailedDueToTimeOut;
	public Text FailedReasonText;
	/// <summary>
	/// Selects the fail message in missionFail: 1 is timeout, 2 is a crow hitting the plane, 3 is
	/// the player hitting the plane.
	/// </summary>
	public static int FailedReason;
	public static bool isAdmobinMenu;

	public GameObject airplane,cam1,cam2,gamePlayPanel, pausePanel, failPanel, completePanel, completePanelLast;
	public hoMove move;

	[HideInInspector]
	public Button pauseBanner,failBanner, completeBanner, completeBannerLast;
	[HideInInspector]
	public Sprite banner1,banner2;
	public static bool isPause;
	bool isFail,isCompletedAds;
	public static bool isComplete,isCompleteLast,isNextLevelBtnClicked;

	public static GamePlayBtnHandler instance;
	[HideInInspector]
	public Text timeText;
	/// <summary>
	/// Seconds left in the level, counted down by TimeManager using scaled frame time.
	/// </summary>
	public static float TotalTimeGiven;
	int timer2;
	string timeshow;
	bool timeLow;

	bool isComp;

	/// <summary>
	/// Makes a timeout call missionFail only once; the restart, menu and resume handlers re-arm it.
	/// </summary>
	bool showAd_once = true;
	float tempTimeForBanner;
	/// <summary>
	/// Displayed reward value and its per-frame step; completedTextCounter sets the step per level
	/// and the button handlers reset it to 0.
	/// </summary>
	int countercomplete=0,countercompleteamount = 5;
	int targetCounterValue = 0;
	bool iscompleted;
	public Text missionScoretxt;

	public GameObject Airplane1,camera1;

	public static bool isRectWork = true;

	// Use this for initialization
	void Start()
	{
		// Statics survive scene reloads, so each new level clears them here.
		LevelFail = false;
		FailedReason = 0;
		isAdmobinMenu = false;

		countercomplete = 0;
		iscompleted = false;
		isCompletedAds = isNextLevelBtnClicked = isFail = isCompleteLast = isComplete = isPause = false;
		isRectWork = true;
		instance = this;

		showAd_once = true;
		Time.timeScale = 1;
	}

    // Update is called once per frame
    void Update()
	{
		// The reward counter climbs by countercompleteamount per frame and stops at the target;
		// level 1 steps 5 toward 1000, level 3 steps 15 toward 2000.
		if (iscompleted)
		{
			if (countercomplete < targetCounterValue)
			{
				countercomplete = Mathf.Min(countercomplete + countercompleteamount, targetCounterValue);
			}
			missionScoretxt.text = "$" + countercomplete.ToString();
		}

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (pausePanel.activeSelf)
			{
				resumeBtnClicked();
			}
			else if (!failPanel.activeSelf && !completePanel.activeSelf && !completePanelLast.activeSelf)
			{
				pauseBtnClicked();
			}
		}

		// Until every crow is dead the timer runs; the first frame they match schedules completion
		// once, guarded by isComp.
		if (DummyTarget.noOfDeath != DummyTarget.TotalNoOfCrow)
		{
			TimeManager();
			isComp = false;
		}
		else if (!isComp)
		{
			isComp = true;
			Invoke("missionComplete", 3);

			// Only the highest unlocked level unlocks the next one, so replaying an earlier level
			// changes nothing; level 6 has no successor.
			if (staticGameValue.UnlockLevel == MenuController.selectedLevel && MenuController.selectedLevel != 6)
			{
				staticGameValue.UnlockLevel++;
				PlayerPrefs.SetInt("UnlockLevel", staticGameValue.UnlockLevel);
			}
		}

		// Forces normal speed every frame unless a pause, fail or complete state holds, so a pause
		// only sticks because isPause is set before timescale_zero runs.
		if (isPause || isComplete || isFail || isCompleteLast)
		{
		}
		else
		{
			Time.timeScale = 1;
		}
	}

	void TimeManager()
	{
		if (!LevelFail)
		{
			// Once the time goes negative it stops decreasing, but the display still refreshes
			// each frame.
			if (TotalTimeGiven >= 0)
			{
				TotalTimeGiven -= Time.deltaTime;
				timer2 = (int)TotalTimeGiven;

				// Under 12 seconds the text starts blinking once; timeLow keeps InvokeRepeating
				// from being stacked every frame.
				if (TotalTimeGiven < 12)
				{
					if (!timeLow)
					{
						InvokeRepeating("colorChange", 0, 1);
						timeLow = true;
					}
				}
				else
				{
					timeText.color = Color.white;
				}

			}

			// Example: 125.7 seconds gives timer2 125, minutes 2 and seconds 5, shown as "02:05".
			int seconds =  (int)(TotalTimeGiven % 60 == 60 ? 0 : TotalTimeGiven % 60);
			int minutes = timer2 / 60;
			timeshow = string.Format("{0:00}" + ":" + "{1:00}", minutes, seconds);

			timeText.text = "" + timeshow;
			// Fails when under 0.01 seconds remain, which also catches a value that already went
			// slightly negative.
			if (TotalTimeGiven < 0.01)
			{
				if (showAd_once)
				{
					showAd_once = false;
					FailedReason = 1;
					missionFail();
				}
			}
		}
	}

	/// <summary>
	/// Called every second while time is low; it swaps white and red, and once the level is cleared
	/// or time is back to 12 or more it cancels itself and clears timeLow so blinking can start
	/// again.
	/// </summary>
	void colorChange()
	{
		if (DummyTarget.noOfDeath != DummyTarget.TotalNoOfCrow && TotalTimeGiven < 12)
		{
			if (timeText.color == Color.white)
			{
				timeText.color = Color.red;
			}
			else
			{
				timeText.color = Color.white;
			}
		}
		else if (IsInvoking("colorChange"))
		{
			CancelInvoke("colorChange");
			timeLow = false;
		}
	}
	void show_banner()
	{
		AdsManager.Instance.showBanner();
	}
	void show_bannerAtBottom()
	{
	}
	void HideBAnner1()
	{
		AdsManager.Instance.hideBanner();
	}
	public void resumeBtnClicked()
	{
		gamePlayPanel.SetActive(true);
		pausePanel.SetActive(false);
		isRectWork = true;
		showAd_once = true;
		isPause = false;

		PlaySound.BgMusicCheck();
		// Speed is restored at once and again after 0.3 seconds, after a timescale_zero still
		// pending from a quick pause and resume would have fired.
		Time.timeScale = 1;
		Invoke("timescale_1", 0.3f);

		Invoke("HideBAnner1", 0.2f);
		AdsManager.Instance.hideLargeNativeAd();
	}

	void showPauseAds()
	{
		AdsManager.Instance.PauseAD();
	}
	void LevelCompleteAds()
	{
		AdsManager.Instance.LevelCompleteAD();
	}

	void LevelFailedAds()
	{
		AdsManager.Instance.LevelFailAd();
	}
	public void pauseBtnClicked()
	{
		pausePanel.SetActive(true);
		Invoke("showPauseAds", 0.2f);
		Invoke("show_banner", 0.3f);
		AdsManager.Instance.showNativeAds("large");
		gamePlayPanel.SetActive(false);
		isPause = true;
		isRectWork = false;

		PlaySound.PauseBgMusic();
		// Stopping time is delayed because Invoke runs on scaled time; at scale 0 the ad and
		// banner calls queued at 0.2 and 0.3 seconds would never fire.
		Invoke("timescale_zero", 0.3f);

	}

	void timescale_zero()
	{
		Time.timeScale = 0;
	}

	void timescale_1()
	{
		Time.timeScale = 1;
	}

	public void pause_toMenu()
	{
		Invoke("timescale_1", 0.2f);
		showAd_once = true;
		GameController.instance.loading_menu();
		AdsManager.Instance.hideBanner();
		Invoke("show_banner", 0.2f);
		AdsManager.Instance.hideLargeNativeAd();
	}
	public void menuBtnClicked()
	{
		LevelFail = false;
		FailedReason = 0;
		isFail = false;
		isCompletedAds = false;
		camera1.SetActive(false);
		iscompleted = false;
		countercomplete = 0;
		targetCounterValue = 0;
		// A zero step and target stop Update from advancing the reward counter.
		countercompleteamount = 0;
        Invoke("timescale_1", 1f);
        Time.timeScale = 1;
		showAd_once = true;
		GameController.instance.MenuWindow();
		Invoke("show_banner", 0.2f);
		AdsManager.Instance.hideLargeNativeAd();
	}
	void Time_ScaleOne()
	{
		Time.timeScale = 1;
	}
	public void restartBtnClicked()
	{
		LevelFail = false;
		FailedReason = 0;
		isFail = false;
		isCompletedAds = false;
		cam1.SetActive(false);
		iscompleted = false;
		countercomplete = 0;
		targetCounterValue = 0;
		countercompleteamount = 0;
        showAd_once=true;
        Invoke("Time_ScaleOne", 1f);
        Time.timeScale = 1;
		// Reloads the level by number; a value outside 1 to 6 loads nothing.
		if (MenuController.selectedLevel == 1)
		{
			GameController.instance.Level_1();
		}
		else if (MenuController.selectedLevel == 2)
		{
			GameController.instance.Level_2();
		}
		else if (MenuController.selectedLevel == 3)
		{
			GameController.instance.Level_3();
		}
		else if (MenuController.selectedLevel == 4)
		{
			GameController.instance.Level_4();
		}
		else if (MenuController.selectedLevel == 5)
		{
			GameController.instance.Level_5();
		}
		else if (MenuController.selectedLevel == 6)
		{
			GameController.instance.Level_6();
		}

		Invoke("HideBAnner1", 0.2f);
		AdsManager.Instance.hideLargeNativeAd();
	}
	public void nextBtnClickedlevelComplete()
	{
		isFail = false;
		isCompletedAds = false;
		iscompleted = false;
		countercomplete = 0;
		targetCounterValue = 0;
		countercompleteamount = 0;

		Time.timeScale = 1;
		Invoke("timescale_1", 0.3f);

		// Moves to the next level before LevelWindow runs, so the window opens on the new level.
		MenuController.selectedLevel += 1;
		isNextLevelBtnClicked = true;
		GameController.instance.LevelWindow();
		AdsManager.Instance.hideBanner();
		Invoke("show_bannerAtBottom", 1);
		AdsManager.Instance.hideLargeNativeAd();
	}
	/// <summary>
	/// Fail is ignored once a complete panel is showing, so a late hit or timeout cannot override
	/// a finished level.
	/// </summary>
	public void missionFail()
	{
		if (completePanel.activeSelf || completePanelLast.activeSelf)
		{
			return;
		}
		// The three reason checks are separate, so any other code leaves the previous text and
		// icons but still shows the fail panel.
		if (FailedReason == 1)
		{
			FailedReasonText.text = "Time is Out";
			FailedDueToTimeOut.SetActive(true);
			FailedDueToCrowHit.SetActive(false);
			FailedDueToPlaneCrash.SetActive(false);
		}
		if (FailedReason == 2)
		{
			FailedReasonText.text = "Crow Collided with the Plane";
            FailedDueToCrowHit.SetActive(true);
            FailedDueToTimeOut.SetActive(false);
            FailedDueToPlaneCrash.SetActive(false);
        }
        if (FailedReason == 3)
        {
            FailedReasonText.text = "You Hit the Plane";
            FailedDueToPlaneCrash.SetActive(true);
            FailedDueToCrowHit.SetActive(false);
            FailedDueToTimeOut.SetActive(false);
        }
        failPanel.SetActive(true);
		// Setting LevelFail stops TimeManager, so the timer no longer counts or triggers a second
		// fail.
		LevelFail = true;
		// The fail ad requests run once per failure; restart and menu clear isFail.
		if (!isFail)
		{
			isFail = true;
			Debug.Log("Ad_Displayed");
            Invoke("LevelFailedAds", 0.2f);
            Invoke("show_banner", 0.3f);
            AdsManager.Instance.showNativeAds("large");
        }
        gamePlayPanel.SetActive(false);
		isRectWork = false;
		PlaySound.PauseBgMusic();
	}
	public void missionComplete()
	{
		// A failure shown during the 3-second wait before completion wins, and completion is
		// skipped.
		if (failPanel.activeSelf)
		{
			return;
		}
		isAdmobinMenu = true;

		missionScoretxt.text = string.Empty;

		Invoke("completedTextCounter", 0.1f);
		if (MenuController.selectedLevel != 6)
		{
			// Levels 1 to 5 show the normal complete panel with ads; level 6 shows the last panel
			// without ad calls.
			isComplete = true;
			completePanel.SetActive(true);
			if (!isCompletedAds)
			{
				isCompletedAds = true;
				Debug.Log("CompletedLevel");
                Invoke("LevelCompleteAds", 0.2f);
                Invoke("show_banner", 0.3f);
                AdsManager.Instance.showNativeAds("large");
            }

		}
		else
		{
			completePanelLast.SetActive(true);
			isCompleteLast = true;
		}
		gamePlayPanel.SetActive(false);
		isRectWork = false;
		PlaySound.PauseBgMusic();
	}
	/// <summary>
	/// Starts the counter animation for the current level and credits the full reward to saved cash
	/// at once; the animation is display only. Example: level 2 climbs from 0 to 1500 in steps of
	/// 10, taking 150 frames. Any other level keeps the previous target.
	/// </summary>
	void completedTextCounter()
	{
		iscompleted = true;

		if (MenuController.selectedLevel == 1)
		{
			targetCounterValue = 1000;
			countercompleteamount = 5;
		}
		else if (MenuController.selectedLevel == 2)
		{
			targetCounterValue = 1500;
			countercompleteamount = 10;
		}
		else if (MenuController.selectedLevel == 3)
		{
			targetCounterValue = 2000;
			countercompleteamount = 15;
		}
		else if (MenuController.selectedLevel == 4)
		{
			targetCounterValue = 2500;
			countercompleteamount = 20;
		}
		else if (MenuController.selectedLevel == 5)
		{
			targetCounterValue = 3500;
			countercompleteamount = 25;
		}
		else if (MenuController.selectedLevel == 6)
		{
			targetCounterValue = 4000;
			countercompleteamount = 30;
		}

		PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + targetCounterValue);
	}

	IEnumerator ad_delay_admob()
	{
		// Each WaitForSeconds(0) yields roughly one frame, so the call comes about ten frames
		// later.
		for (int i = 0; i < 10; i++)
		{
			yield return new WaitForSeconds(0);
		}
		show_admob_int();
	}
	IEnumerator ad_delay()
	{
		for (int i = 0; i < 10; i++)
		{
			yield return new WaitForSeconds(0);
		}
		show_mediation();
	}

	void show_mediation()
	{
		if (!GameController.isAdshow)
			return;
	}

	void showing_unity()
	{
		if (!GameController.isAdshow)
			return;


	}
	void show_admob_int()
	{
		if (!GameController.isAdshow)
			return;
	}

	/// <summary>
	/// Swaps the active panel's banner sprite once at least one real second has passed, using
	/// unscaled time so it works while paused. Because each swap resets tempTimeForBanner, the
	/// second check fails on the same pass and the sprite flips only once.
	/// </summary>
	IEnumerator bannerChange()
	{
		if (isPause)
		{
			if (pauseBanner.image.sprite == banner1 && tempTimeForBanner + 1 <= Time.realtimeSinceStartup)
			{
				pauseBanner.image.sprite = banner2;
				tempTimeForBanner = Time.realtimeSinceStartup;
			}
			if (pauseBanner.image.sprite == banner2 && tempTimeForBanner + 1 <= Time.realtimeSinceStartup)
			{
				pauseBanner.image.sprite = banner1;
				tempTimeForBanner = Time.realtimeSinceStartup;
			}
		}
		else if (isFail)
		{
			if (failBanner.image.sprite == banner1 && tempTimeForBanner + 1 <= Time.realtimeSinceStartup)
			{
				failBanner.image.sprite = banner2;
				tempTimeForBanner = Time.realtimeSinceStartup;
			}
			if (failBanner.image.sprite == banner2 && tempTimeForBanner + 1 <= Time.realtimeSinceStartup)
			{
				failBanner.image.sprite = banner1;
				tempTimeForBanner = Time.realtimeSinceStartup;
			}
		}
		else if (isComplete)
		{
			if (completeBanner.image.sprite == banner1 && tempTimeForBanner + 1 <= Time.realtimeSinceStartup)
			{
				completeBanner.image.sprite = banner2;
				tempTimeForBanner = Time.realtimeSinceStartup;
			}
			if (completeBanner.image.sprite == banner2 && tempTimeForBanner + 1 <= Time.realtimeSinceStartup)
			{
				completeBanner.image.sprite = banner1;
				tempTimeForBanner = Time.realtimeSinceStartup;
			}
		}
		else if (isCompleteLast)
		{
			if (completeBannerLast.image.sprite == banner1 && tempTimeForBanner + 1 <= Time.realtimeSinceStartup)
			{
				completeBannerLast.image.sprite = banner2;
				tempTimeForBanner = Time.realtimeSinceStartup;
			}
			if (completeBannerLast.image.sprite == banner2 && tempTimeForBanner + 1 <= Time.realtimeSinceStartup)
			{
				completeBannerLast.image.sprite = banner1;
				tempTimeForBanner = Time.realtimeSinceStartup;
			}
		}
		yield return new WaitForSeconds(0);
	}
}
