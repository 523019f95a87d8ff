/*
 * Runs the main menu. Awake starts or activates the Facebook SDK, replaces the shared
 * StaticScript.bannerView with a fresh banner and starts loading an interstitial. Start shows that
 * banner, briefly shows the privevioGames panel when its static counter is 1, and syncs the
 * sensitivity label and mute cross with the stored sensitivity and the global volume. Each button
 * handler plays the click sound, then toggles a panel, sets the volume, cycles the sensitivity in
 * PlayerPrefs, opens an external page or quits.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

/// <summary>
/// Main menu. It is the only script that creates StaticScript.bannerView, which the other screens
/// Show.
/// </summary>
public class MainMenu : MonoBehaviour {

    private InterstitialAd interstitial;
    public AudioSource buttonClick;
    public GameObject settingsDetail;
    public GameObject cross;
    public UnityEngine.UI.Text sensitivityText;
    public GameObject privevioGames;

    private string adUnitId_b = "YOUR_BANNER_AD_UNIT_ID";
    private string adUnitId_i = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    void Awake () {
        // Initialize FB SDK
       
        if (!Facebook.Unity.FB.IsInitialized){
            // Initialize the Facebook SDK
            Facebook.Unity.FB.Init(InitCallback, OnHideUnity);
        }
        else{
            // Already initialized, signal an app activation App Event
            Facebook.Unity.FB.ActivateApp();
        }

        // Runs on every Awake of the menu: each time the player returns here, the banner of the
        // earlier visit is destroyed and the static reference replaced.
        if (StaticScript.bannerView != null){
            StaticScript.bannerView.Destroy();
        }
        StaticScript.bannerView = new BannerView(adUnitId_b, AdSize.SmartBanner, AdPosition.TopLeft);
        RequestBanner();

        interstitial = new InterstitialAd(adUnitId_i);
        RequestInterstitial();
    }

    void Start (){
        StaticScript.bannerView.Show();

        // The panel shows only when the counter is exactly 1. Other code has to set it to 1, and
        // because it is static and raised to 2 here, the panel appears at most once per run, even
        // if the menu is loaded again.
        if (StaticScript.privevioGames == 1){
            StaticScript.privevioGames++;
            privevioGames.SetActive(true);
            StartCoroutine(privevioGamesWaiter(3f));
        }
            

        // GetFloat returns 0 for a missing key, so the first launch stores 1, which is the "1 x"
        // step.
        if (PlayerPrefs.GetFloat("Sensitivity") == 0){
            PlayerPrefs.SetFloat("Sensitivity", 1f);
        }

        // Exact float equality holds because this script only ever stores these same four
        // literals. Any other stored value matches no branch and leaves the label text as it was.
        if (PlayerPrefs.GetFloat("Sensitivity") == 1){
            sensitivityText.text = "1 x";
        }
        else if (PlayerPrefs.GetFloat("Sensitivity") == 1.15f){
            sensitivityText.text = "2 x";
        }
        else if (PlayerPrefs.GetFloat("Sensitivity") == 1.3f){
            sensitivityText.text = "3 x";
        }
        else if (PlayerPrefs.GetFloat("Sensitivity") == 1.5f){
            sensitivityText.text = "4 x";
        }

       

        // AudioListener.volume is global and is set only to 1 or 0 by the sound buttons below, so
        // the cross matches the mute state left from the previous visit in the same run.
        if (AudioListener.volume != 0){
            cross.SetActive(false);
        }
        else if (AudioListener.volume == 0){
            cross.SetActive(true);
        }
	}

    void Update (){

    }

    void OnDestroy (){
        interstitial.Destroy();
    }

    //OnClick Events
    public void onClickPlay(){
        buttonClick.Play();
        SceneManager.LoadScene(1);
    }

    public void onClickSettings(){
        buttonClick.Play();
        settingsDetail.SetActive(true);
    }

    public void onClickCross(){
        buttonClick.Play();
        settingsDetail.SetActive(false);
    }

    public void onClickSoundOn(){
        buttonClick.Play();
        cross.SetActive(false);
        AudioListener.volume = 1;
    }

    public void onClickSoundOff(){
        buttonClick.Play();
        cross.SetActive(true);
        AudioListener.volume = 0;
    }

    /// <summary>
    /// Cycles 1 → 1.15 → 1.3 → 1.5 → 1 and writes the label for the new step. For example, a press
    /// at 1.3 stores 1.5 and shows "4 x". A stored value outside the four does nothing.
    /// </summary>
    public void onClickSensitivity(){
        buttonClick.Play();
        if(PlayerPrefs.GetFloat("Sensitivity") == 1){
            PlayerPrefs.SetFloat("Sensitivity", 1.15f);
            sensitivityText.text = "2 x";
        }
        else if (PlayerPrefs.GetFloat("Sensitivity") == 1.15f){
            PlayerPrefs.SetFloat("Sensitivity", 1.3f);
            sensitivityText.text = "3 x";
        }
        else if (PlayerPrefs.GetFloat("Sensitivity") == 1.3f){
            PlayerPrefs.SetFloat("Sensitivity", 1.5f);
            sensitivityText.text = "4 x";
        }
        else if (PlayerPrefs.GetFloat("Sensitivity") == 1.5f){
            PlayerPrefs.SetFloat("Sensitivity", 1f);
            sensitivityText.text = "1 x";
        }
    }

    public void onClickMoreGames(){
        buttonClick.Play();
        Application.OpenURL("market://search?q=pub:Example+Studio");
    }

    public void onClickFacebook(){
        buttonClick.Play();
        Application.OpenURL("https://www.facebook.com/ExampleHuntingGame/");
    }

    public void onClickTweeter(){
        buttonClick.Play();
        Application.OpenURL("https://twitter.com/ExampleStudio");
    }

    public void onClickExit(){
        buttonClick.Play();
        Application.Quit();
    }

    IEnumerator privevioGamesWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);

        privevioGames.SetActive(false);
    }

    /// <summary>
    /// Fills the banner that Awake has just assigned to StaticScript.bannerView, so it must run
    /// after that assignment.
    /// </summary>
    void RequestBanner(){
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        StaticScript.bannerView.LoadAd(request);
    }

    public void ADmob()
    {
        interstitial.Show();
    }

    private void RequestInterstitial()
    {
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);

       
    }

    /// <summary>
    /// Passed to FB.Init in Awake. After initialisation it activates the app on success and only
    /// logs on failure.
    /// </summary>
    private void InitCallback(){
        if (Facebook.Unity.FB.IsInitialized){
            // Signal an app activation App Event
            Facebook.Unity.FB.ActivateApp();
        }
        else{
            Debug.Log("Failed to Initialize the Facebook SDK");
        }
    }

    /// <summary>
    /// Setting timeScale to 0 also stalls WaitForSeconds, which runs on scaled time, so
    /// privevioGamesWaiter and the waiters in other scripts wait until the game is shown again.
    /// </summary>
    private void OnHideUnity(bool isGameShown){
        if (!isGameShown){
            // Pause the game - we will need to hide
            Time.timeScale = 0;
        }
        else{
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

}
