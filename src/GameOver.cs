using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// End-of-level screen. Start picks which panel to show from StaticScript.GameOver and
/// StaticScript.LevelSelected, which the gameplay scene sets before loading this one.
/// </summary>
public class GameOver : MonoBehaviour {

    private InterstitialAd interstitial;

    public AudioSource ButtonClick;
    public GameObject gameOver;
    public GameObject levelCleared;
    public GameObject RateUsScreen;
    public GameObject LoadingScreen;
    public GameObject nextBtn;
    public GameObject allLevelsCleared;

    private string adUnitId_b = "YOUR_BANNER_AD_UNIT_ID";
    private string adUnitId_i = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    void Awake () {

        // Created and loaded in Awake so the ad can fetch while the player reads the screen; each
        // scene load builds a new instance, destroyed with the screen.
        interstitial = new InterstitialAd(adUnitId_i);
        RequestInterstitial();
    }

	// Use this for initialization
	void Start () {
        // bannerView is only created in MainMenu.Awake, so the main menu must have run earlier in
        // this session.
        StaticScript.bannerView.Show();

        if (StaticScript.GameOver){
            gameOver.SetActive(true);
        }
        else{
            // RateUs becomes 1 only on "yes". "No" just hides the prompt, so it returns after
            // every cleared level.
            if (PlayerPrefs.GetInt("RateUs") == 0){
                RateUsScreen.SetActive(true);
            }
            // Levels 1 to 29 show the panel with Next. Level 30 shows allLevelsCleared instead.
            // Any value above 30 shows neither.
            if (StaticScript.LevelSelected < 30){
                levelCleared.SetActive(true);
            }
            else if (StaticScript.LevelSelected == 30){
                allLevelsCleared.SetActive(true);
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnDestroy () {
        interstitial.Destroy();
    }

    //OnClick Events
    public void onClickRateUsYes(){
        ButtonClick.Play();
        RateUsScreen.SetActive(false);
        PlayerPrefs.SetInt("RateUs", 1);

        Application.OpenURL("market://details?id=com.example.hunting.game");
    }

    public void onClickRateUsNo(){
        ButtonClick.Play();
        RateUsScreen.SetActive(false);
    }

    public void onClickRateUs(){
        ButtonClick.Play();
        Application.OpenURL("market://details?id=com.example.hunting.game");
    }

    public void onClickNext(){
        ButtonClick.Play();
        ADmob();
        LoadingScreen.SetActive(true);
        // Incremented before loading scene 2 so gameplay starts on the next level. Scene 2 is the
        // one LevelSelection loads for every level.
        StaticScript.LevelSelected++;
        SceneManager.LoadScene(2);
        
    }

    public void onClickRetry(){
        ButtonClick.Play();
        ADmob();
        LoadingScreen.SetActive(true);
        SceneManager.LoadScene(2);
    }

    public void onClickSelectLevel(){
        ButtonClick.Play();
        Advertisement.Show();
        SceneManager.LoadScene(1);
    }

    public void onClickMainMenu(){
        ButtonClick.Play();
        Advertisement.Show();
        SceneManager.LoadScene(0);
    }

    public void onClickMoreGames(){
        ButtonClick.Play();
        Application.OpenURL("market://search?q=pub:Example+Studio");
    }

    public void ADmob()
    {
        interstitial.Show();
    }

    private void RequestInterstitial(){
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
}
