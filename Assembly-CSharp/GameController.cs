/*
 * Switches the game between menu screens and six playable levels, sharing scene objects, one
 * background AudioSource and the current crow object. MenuWindow and LevelWindow show the menu
 * canvas, play menu music and spawn a menu crow prefab. Each Level_N method activates its tower,
 * starts a plane landing, sets the crow total and time limit, and moves the player to its spawn
 * point. It then calls setDefault before spawning that level's crow prefab, because setDefault
 * destroys whatever CrowInstantiateObj currently holds. Update runs every frame and keeps the
 * visible weapon model in step with ShopController.weaponNumber.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameController : MonoBehaviour {
    /// <summary>
    /// Read by show_mediation, which returns early when this is false.
    /// </summary>
    public static bool isAdshow=true;
    #region Vars
    public GameObject tower1, tower2, tower3, tower4, tower5, tower6;

    public GameObject camera1;

    public GameObject[] Menu_Crow_Prefab;
    public GameObject Airplane;
    public hoMove move;

    [HideInInspector]
    public GameObject player, env_3, env_3_camera, canvas_menu, canvas_gamePlay, panel_menu;
    public GameObject panel_level;
    [HideInInspector]
    public GameObject panel_GamePlay, panel_fail, panel_complete, panel_complete_last, panel_gamePause;

    [HideInInspector]
    public AudioClip menuSound, gamePlaySound;
    [HideInInspector]
    public AudioSource audioSource;

    public Transform[] playerPosition;
    public Transform[] playerLookAt;
    public int[] LevelsTime;

    public GameObject[] level_CrowPrefeb;
    [HideInInspector]
    public GameObject CrowInstantiateObj;

    public static GameController instance;
    [HideInInspector]
    public FPSController fpsController;

    public Material[] skyBox;
    public GameObject loading_panel;
    public GameObject[] weaponsModel;
    public GameObject zoomBtn,Airpalne;
    #endregion

    void Awake()
    {
        // Only on the first launch is the key written and saved, so later launches skip this
        // block.
        if(!PlayerPrefs.HasKey("RemoveAds"))
        {
            PlayerPrefs.SetInt("RemoveAds",1);
            PlayerPrefs.Save();
            isAdshow = true;
        }
    }

    #region Start/Update All Time
    // Use this for initialization
    void Start()
    {

        // Assigned in Start rather than Awake, so code reading it during its own Awake will not
        // see this object yet.
        instance = this;
        // The game opens on the main menu.
        MenuWindow();

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
     }

    void Update()
    {
        // Any purchased weapon (number above 0) hides weapon 0's mesh and leaves the zoom button
        // visible but not clickable.
        if (ShopController.weaponNumber > 0)
        {
            weaponsModel[0].GetComponent<MeshRenderer>().enabled = false;
            zoomBtn.SetActive(true);
            zoomBtn.GetComponent<Button>().enabled = false;
        }
        else
        {
            zoomBtn.SetActive(true);
            zoomBtn.GetComponent<Button>().enabled = true;
        }
        // Weapon 0 is toggled through its MeshRenderer, and the others through SetActive. Example:
        // weaponNumber 2 hides renderer 0, activates weaponsModel[2] and deactivates 1, 3 and
        // onward. An out-of-range number activates nothing.
        for(int i=0;i<weaponsModel.Length;i++)
        {
            if(i==ShopController.weaponNumber)
            {
                if(i==0)
                {
                    weaponsModel[ShopController.weaponNumber].GetComponent<MeshRenderer>().enabled = true;

                }
                else
                {
                    weaponsModel[ShopController.weaponNumber].SetActive(true);
                }
              
            }
            else if (i != 0) 
                weaponsModel[i].SetActive(false);
        }
    }
    #endregion
    void hide_menuBanner() {
    
    }
    void show_mediation() {
        if (!isAdshow)
        {
            return;
        }
    
    }
    void Time_Scale_one() {
        Time.timeScale = 1;
    }
    /// <summary>
    /// Shows the loading panel on the menu canvas and passes the return to the menu to
    /// LoadLevel_splashScript.
    /// </summary>
    public void loading_menu() {
        
        canvas_gamePlay.SetActive(false);
        canvas_menu.SetActive(true);
        loading_panel.SetActive(true);
        LoadLevel_splashScript.instance.loading_menu_corotine();
    
    }
    #region Menu windows functions
    /// <summary>
    /// Hides the gameplay camera and player, shows env_3 with its own camera, and resets timeScale
    /// to 1 so the menu is never frozen.
    /// </summary>
    public void MenuWindow()
    {
       
        camera1.SetActive(false);
        // The clip is swapped before BgMusicCheck is called. LevelWindow and setDefault use the
        // same order.
        audioSource.clip = menuSound;
        PlaySound.BgMusicCheck();
        env_3.SetActive(true);
        env_3_camera.SetActive(true);

        player.SetActive(false);

        canvas_gamePlay.SetActive(false);
        Time.timeScale = 1;
        canvas_menu.SetActive(true);
        panel_menu.SetActive(true);
        panel_level.SetActive(false);

        // A Unity object that is destroyed or unassigned tests false. This removes the previous
        // crow, from the menu or a level, so only one is ever referenced.
        if (CrowInstantiateObj)
        {
            Destroy(CrowInstantiateObj);
        }
        CrowInstantiateObj = Instantiate(Menu_Crow_Prefab[0]) as GameObject;
        // Stops the crow sounds started by setDefault while the menus are shown.
        cancleInvokeRepeationgCrowSound();
    }
     /// <summary>
     /// Same as MenuWindow except it shows the level panel and leaves camera1 as it is.
     /// </summary>
     public void LevelWindow()
    {
        audioSource.clip = menuSound;
        PlaySound.BgMusicCheck();
        player.SetActive(false);

        env_3.SetActive(true);
        env_3_camera.SetActive(true);
        canvas_gamePlay.SetActive(false);
        canvas_menu.SetActive(true);
        panel_menu.SetActive(false);
        panel_level.SetActive(true);
        if (CrowInstantiateObj)
        {
            Destroy(CrowInstantiateObj);
        }
        CrowInstantiateObj = Instantiate(Menu_Crow_Prefab[0]) as GameObject;
        Time.timeScale = 1;
        cancleInvokeRepeationgCrowSound();
    }
    #endregion
    #region Planes Functions
    void landd_plane()
    {
        // DontRequireReceiver prevents an error when nothing under move handles start_landing.
        // Levels 1 and 2 use this path; levels 3 to 6 use landplane2.
        move.BroadcastMessage("start_landing", SendMessageOptions.DontRequireReceiver);
       
    }
    void landplane2()
    {
        move.BroadcastMessage("start_landing1", SendMessageOptions.DontRequireReceiver);

    }
    #endregion
    #region Level_1-6 Functions
    void HideBanner1() {
        AdsManager.Instance.hideBanner();
    }
    public void Level_1() {
        camera1.SetActive(false);
        // Runs one second later and is looked up by its name string, so renaming HideBanner1
        // breaks this call.
        Invoke("HideBanner1",1f);
        tower1.SetActive(true);
        // A zero delay queues the landing for later instead of calling it immediately.
        Invoke("landd_plane", 0f);
        // Crow totals per level are 2, 3, 4, 5, 7 and 8 for levels 1 to 6.
        DummyTarget.TotalNoOfCrow = 2;
        // The controller is off while the player is moved and turned, and is turned back on only
        // after the crow prefab is spawned.
        fpsController.enabled = false;
        player.transform.position = playerPosition[0].position;
        player.transform.LookAt(playerLookAt[0]);
        // Must run before the kill text and the Instantiate below. It resets noOfDeath to 0 and
        // destroys CrowInstantiateObj, which would otherwise remove the new crow.
        setDefault();
            
        env_3.SetActive(true);

        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[0];

        // With noOfDeath reset, this shows "0 / 2".
        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;

        // The prefab index is the level number minus one, matching playerPosition, playerLookAt
        // and LevelsTime.
        CrowInstantiateObj = Instantiate(level_CrowPrefeb[0]) as GameObject;
        fpsController.enabled = true;

       
    
    }
    
    public void Level_2() {
        camera1.SetActive(false);
        Invoke("HideBanner1",1f);
        tower2.SetActive(true);
        // Each level activates its own tower and deactivates only the lower-numbered ones.
        tower1.SetActive(false);
        Invoke("landd_plane", 0f);


        DummyTarget.TotalNoOfCrow = 3;

        fpsController.enabled = false;
        player.transform.position = playerPosition[1].position;
        player.transform.LookAt(playerLookAt[1]);
        setDefault();


        env_3.SetActive(true);

        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[1];
        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;
        CrowInstantiateObj = Instantiate(level_CrowPrefeb[1]) as GameObject;
        fpsController.enabled = true;

      
    }

    public void Level_3() {
        camera1.SetActive(false);
        Invoke("HideBanner1",1f);
        tower3.SetActive(true);
        tower1.SetActive(false);
        tower2.SetActive(false);
        // From level 3 on, the landing message is start_landing1.
        Invoke("landplane2", 0f);

        DummyTarget.TotalNoOfCrow = 4;

        fpsController.enabled = false;
        player.transform.position = playerPosition[2].position;
        player.transform.LookAt(playerLookAt[2]);
        setDefault();

        env_3.SetActive(true);
        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[2];

        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;
        CrowInstantiateObj = Instantiate(level_CrowPrefeb[2]) as GameObject;

        fpsController.enabled = true;
   
    }

    public void Level_4() {
        camera1.SetActive(false);
        Invoke("HideBanner1",1f);
        tower4.SetActive(true);
        tower1.SetActive(false);
        tower2.SetActive(false);
        tower3.SetActive(false);
        Invoke("landplane2", 0f);

        DummyTarget.TotalNoOfCrow = 5;


        fpsController.enabled = false;
        player.transform.position = playerPosition[3].position;
        player.transform.LookAt(playerLookAt[3]);
        setDefault();

        env_3.SetActive(true);
        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[3];
        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;

        CrowInstantiateObj = Instantiate(level_CrowPrefeb[3]) as GameObject;
        fpsController.enabled = true;

       
    }

    public void Level_5() {
        camera1.SetActive(false);
        Invoke("HideBanner1",1f);
        tower5.SetActive(true);
        tower1.SetActive(false);
        tower2.SetActive(false);
        tower3.SetActive(false);
        tower4.SetActive(false);
        tower5.SetActive(true);
        Invoke("landplane2", 0f);


        DummyTarget.TotalNoOfCrow = 7;

        fpsController.enabled = false;
        player.transform.position = playerPosition[4].position;
        player.transform.LookAt(playerLookAt[4]);
        setDefault();

        env_3.SetActive(true);
        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[4];
        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow; 

        CrowInstantiateObj = Instantiate(level_CrowPrefeb[4]) as GameObject;

        fpsController.enabled = true;

      
    }
    
    public void Level_6() {
        camera1.SetActive(false);
        Invoke("HideBanner1",1f);
        tower6.SetActive(true);
        tower1.SetActive(false);
        tower2.SetActive(false);
        tower3.SetActive(false);
        tower4.SetActive(false);
        tower5.SetActive(false);
        Invoke("landplane2", 0f);


        DummyTarget.TotalNoOfCrow = 8;

        fpsController.enabled = false;
        player.transform.position = playerPosition[5].position;
        player.transform.LookAt(playerLookAt[5]);
        setDefault();

        env_3.SetActive(true);
        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[5];
        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;

        CrowInstantiateObj = Instantiate(level_CrowPrefeb[5]) as GameObject;
        fpsController.enabled = true;

       
    }
    #endregion
    #region default window
    /// <summary>
    /// Common reset for every level start. It runs after the player has been placed and before the
    /// level crow is spawned.
    /// </summary>
    void setDefault()
    {
        audioSource.clip = gamePlaySound;
        PlaySound.BgMusicCheck();

        // The look angles are zeroed, and the rotation just set by LookAt becomes the new baseline
        // for FPSController.
        DummyTarget.noOfDeath = 0;
        FPSController.rotationX = 0f;
        FPSController.rotationY = 0f;
        FPSController.rotationXtemp = 0f;
        FPSController.rotationYtemp = 0f;

        FPSController.originalRotation = player.transform.localRotation;
        player.SetActive(true);
        // Clears zoom, completion and pause state left over from the previous round.
        Gun.Zooming = false;
        GamePlayBtnHandler.isComplete = false;
        GamePlayBtnHandler.isPause = false;
        GamePlayBtnHandler.isRectWork = true;
        env_3_camera.SetActive(false);
        canvas_menu.SetActive(false);
        canvas_gamePlay.SetActive(true);

        panel_GamePlay.SetActive(true);
        panel_fail.SetActive(false);
        panel_gamePause.SetActive(false);
        panel_complete.SetActive(false);
        panel_complete_last.SetActive(false);

        if (CrowInstantiateObj)
        {
            Destroy(CrowInstantiateObj);
        }

        // Restores normal time in case the previous screen changed it.
        Time.timeScale = 1;
        // Cancelling first keeps repeated level starts from stacking duplicate crow-sound invokes.
        cancleInvokeRepeationgCrowSound();
        crowSoundOnPlay();
    }
    #endregion
    void OnApplicationPause(bool isPause)
    {
        // Re-checks background music whenever the app is paused or resumed.
        PlaySound.BgMusicCheck();
    }
    void crowSoundOnPlay()
    {

        // The int Random.Range excludes its maximum. Sound 1 first plays after 2 to 4 seconds and
        // repeats every 5 to 7. Sound 2 first plays after 4 to 7 seconds and repeats every 7 to
        // 14.
        PlaySound.instance.InvokeRepeating("PlayCrowSound_1", Random.Range(2, 5), Random.Range(5, 8));
        PlaySound.instance.InvokeRepeating("PlayCrowSound_2", Random.Range(4, 8), Random.Range(7, 15));
    }
    void cancleInvokeRepeationgCrowSound()
    {
        // CancelInvoke with no arguments stops every pending invoke on PlaySound.instance, not
        // just the crow sounds.
        if (PlaySound.instance.IsInvoking())
        {
            PlaySound.instance.CancelInvoke();
        }
    }
}
