/*
 * Drives the main menu by switching which panel is active: the click handlers and the Escape key
 * move between the live view, map, settings, quit and control panels. Picking a level stores it as
 * a zero-based index in GlovalScripts.gv_level_Index. Level 1 then opens the control panel, and
 * any other level starts loading scene 1 behind the loading panel. Sound on or off is kept in
 * PlayerPrefs "Volume" as 1 or 0, and OnEnable and SoundToggle apply it to AudioListener and the
 * two icons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class MenuGUIManager : MonoBehaviour {
  
    //declaring main panels for enabling and disabling
    [Header("Main Panels")]
    public GameObject LiveView;
    public GameObject MapView;
    public GameObject SettingsPanel;
    public GameObject QuitPanel;
    public GameObject LoadingPanel;
    public GameObject ControlPanel;
    
    public GameObject soundOn;
    public GameObject soundOff;

   
    public static MenuGUIManager instance;
    /// <summary>
    /// Holds the current scene load so the loader coroutine can poll it each frame, and is replaced
    /// on each new load.
    /// </summary>
    public AsyncOperation ao;

    [Range(0.0f, 1f)]
    [SerializeField]
    public bool isFakeLoadingBar = false;
    [SerializeField]
    public float fakeIncrement = 0f;
    [SerializeField]
    public float fakeTiming = 0f;

    [Header("Loading Bar")]
    public Image loadingBar;

    // Initialization Function
    void OnEnable()
    {
        //Sound Initialization
        AudioListener.volume = PlayerPrefs.GetInt("Volume", 1);
        // Runs after the volume is applied, so the icons match the stored value on every enable.
        UpdateButton();
    }

    void Start()
    {

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Native ad 0 is loaded before ShowNativeAd is asked to display it.
		ConsoliAds.Instance.LoadNativeAd (0);
    ConsoliAds.Instance.ShowNativeAd ();     
		ConsoliAds.Instance.ShowBanner(0);
    }

    //Main Handler Script for UI Navigation and Button Graphics
    void Update()
    {
        // The Android back button reports as Escape, so this also handles hardware back.
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Escape))
        {
            // The live view opens the quit panel, and any sub-panel returns to the live view. With
            // the loading panel up, nothing happens.
            if (LiveView.activeInHierarchy == true)
            {
                MenuQuitButton_Click();
            }
            else if (MapView.activeInHierarchy == true || SettingsPanel.activeInHierarchy == true || QuitPanel.activeInHierarchy == true || ControlPanel.activeInHierarchy == true)
            {
                MenuBackButton_Click();
            }
        }
    }

    // this function activates map screen for level selection
    public void MenuStartButton_Click()
    {
        LiveView.SetActive(false);
        MapView.SetActive(true);
        
    }

    /// <summary>
    /// level is 1-based. For example, level 3 stores index 2 and loads scene 1. The level reaches
    /// later code only through gv_level_Index.
    /// </summary>
    public void MenuLevelButton_Click(int level)
    {
            if (level == 1)
            {
                // Level 1 stops at the control panel; PlayFromModes starts its load later.
                ControlPanel.SetActive(true);
                GlovalScripts.gv_level_Index = level - 1;
                QuitPanel.SetActive(false);
                LiveView.SetActive(false);
                SettingsPanel.SetActive(false);
                MapView.SetActive(false);        
            }
            else
            {
            GlovalScripts.gv_level_Index = level - 1;
           
                // Build index 1 is loaded for every level; only the stored index differs.
                StartCoroutine(LoadlevelWithRealProgress(1));
                LoadingPanel.SetActive(true);
                QuitPanel.SetActive(false);
                LiveView.SetActive(false);
                SettingsPanel.SetActive(false);
                MapView.SetActive(false);
            }
       
    }

    /// <summary>
    /// Loads scene 1 with the level index last stored by MenuLevelButton_Click.
    /// </summary>
    public void PlayFromModes()
    {
      	StartCoroutine(LoadlevelWithRealProgress(1));
        LoadingPanel.SetActive(true);
        ControlPanel.SetActive(false);
        QuitPanel.SetActive(false);
        LiveView.SetActive(false);
        SettingsPanel.SetActive(false);
        MapView.SetActive(false);

    }

    public void MenuBackButton_Click()
    {
        // From the live view or the loading panel this does nothing.
        if (MapView.activeInHierarchy == true || SettingsPanel.activeInHierarchy == true || QuitPanel.activeInHierarchy == true || ControlPanel.activeInHierarchy == true)
        {
            ShowLiveMenu();
        }
    }
  
    //this function is called when we press quit button
    public void MenuQuitButton_Click()
    {

    // Interstitial 1 is requested each time the quit panel opens.
    ConsoliAds.Instance.ShowInterstitial(1);
    
      QuitPanel.SetActive(true);
        LiveView.SetActive(false);
        SettingsPanel.SetActive(false);
        ControlPanel.SetActive(false);
        MapView.SetActive(false);

    }
   
    public void MenuSettingsButton_Click()
    {
        SettingsPanel.SetActive(true);
        QuitPanel.SetActive(false);
        ControlPanel.SetActive(false);
        LiveView.SetActive(false);
        MapView.SetActive(false);
    }

    /// <summary>
    /// Common target for Back and Escape, and it leaves LoadingPanel as it is.
    /// </summary>
    void ShowLiveMenu()
    {
        LiveView.SetActive(true);
        SettingsPanel.SetActive(false);
        QuitPanel.SetActive(false);
        ControlPanel.SetActive(false);
        MapView.SetActive(false);
    }
   
    public void QuitApplication()
    {
        Application.Quit();
    }

    //indirect linking to firm's game store link.
    public void MoreLink()
    {
      Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void RateLink()
    {
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.jetfighter");
    }

    public void fbLink()
    {
    }

    // FUNCTION USED FOR SOUND TOGGLING
    public void SoundToggle()
    {
        // Flips the stored value: 1 becomes 0 and 0 becomes 1. The default of 1 means sound starts
        // on.
        PlayerPrefs.SetInt("Volume", 1 - PlayerPrefs.GetInt("Volume", 1));
        // The stored 0 or 1 becomes silent or full volume.
        AudioListener.volume = PlayerPrefs.GetInt("Volume", 1);
        UpdateButton();
    }

    //FUNCTION USED TO UPDATE SOUND IMAGES
    void UpdateButton()
    {
        // isMuted is true at Volume 0, which shows soundOff and hides soundOn.
        bool isMuted = PlayerPrefs.GetInt("Volume", 1) == 0;
        soundOn.SetActive(!isMuted);
        soundOff.SetActive(isMuted);
    }


    // LOADING BAR FUNCTIONS
    IEnumerator LoadlevelWithRealProgress(string levelName)
    {
        // WaitForSeconds uses scaled time, so a Time.timeScale of 0 would hold the load here.
        yield return new WaitForSeconds(1f);

        ao = SceneManager.LoadSceneAsync(levelName);
        // With activation held back, Unity stops progress at 0.9, so the bar climbs only to 0.9
        // and the scene cannot switch early.
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {
            loadingBar.fillAmount = ao.progress;

            // At 0.9 the scene may activate; isDone turns true on a later frame and ends the loop.
            if (ao.progress == 0.90f)
            {
                ao.allowSceneActivation = true;
            }

            Debug.Log(ao.progress);
            yield return null;
        }
    }

    /// <summary>
    /// This build-index version is the one the menu handlers start. Unlike the string version, it
    /// also fills the bar to 1 when activation is allowed.
    /// </summary>
    IEnumerator LoadlevelWithRealProgress(int levelIndex)
    {
        yield return new WaitForSeconds(1f);

        ao = SceneManager.LoadSceneAsync(levelIndex);
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {
            loadingBar.fillAmount = ao.progress;

            if (ao.progress == 0.90f)
            {
                loadingBar.fillAmount = 1;
                ao.allowSceneActivation = true;
            }
            Debug.Log(ao.progress);
            yield return null;
        }
    }




}
