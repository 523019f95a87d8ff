/*
 * Drives the level-select screen. Awake creates and loads an interstitial, and Start shows the
 * shared banner and hides one child on each entry up to the stored "Level" progress. Each level
 * button writes its number to StaticScript.LevelSelected and loads scene 2. The back button
 * returns to scene 0 instead. Every button handler calls ADmob first, then plays the click sound
 * before the scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class LevelSelection : MonoBehaviour {

    /// <summary>
    /// Belongs to this screen alone: it is built in Awake, shown by ADmob and released in
    /// OnDestroy, so each visit to the screen gets a fresh instance.
    /// </summary>
    private InterstitialAd interstitial;

    public AudioSource buttonClick;
    public GameObject selectLevel;
    public GameObject LoadingScreen;

    private string adUnitId_b = "YOUR_BANNER_AD_UNIT_ID";
    private string adUnitId_i = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    void Awake(){

        // Created and loaded in Awake so the ad has time to fetch before a button calls ADmob;
        // destroyed with the screen.
        interstitial = new InterstitialAd(adUnitId_i);
        RequestInterstitial();
    }

    // Use this for initialization
    void Start () {
        // StaticScript.bannerView is created only in MainMenu's Awake, so this call relies on the
        // main menu having run earlier in the session; here the existing banner is only shown, not
        // requested again.
        StaticScript.bannerView.Show();

        // The stored "Level" value is re-read on each pass, and the bound is inclusive, so Level +
        // 1 entries are changed. With the key unset, GetInt returns 0 and only entry 0 is touched;
        // with Level 4, entries 0 through 4 are. For the first GetChild, Level must stay below
        // selectLevel's child count, and each entry needs at least two children for GetChild(1).
        for (var i = 0; i <= PlayerPrefs.GetInt("Level"); i++) {
            selectLevel.transform.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Releases the interstitial made in this screen's Awake; a scene load from any button destroys
    /// this object and so reaches this call.
    /// </summary>
    void OnDestroy () {
        interstitial.Destroy();
    }

    //OnClick Events
    public void onClickBack(){
        // The interstitial is shown before the click sound and the scene load, so the load call
        // comes last in every handler on this screen.
        ADmob();
        buttonClick.Play();
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// The thirty onClickN handlers differ only in the number stored. StaticScript.LevelSelected
    /// survives the scene load because it is static, and GameOver later reads it: it adds 1 for
    /// Next and compares it with 30. LoadingScreen is switched on before LoadScene is called.
    /// </summary>
    public void onClick1(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 1;
        SceneManager.LoadScene(2);
    }

    public void onClick2(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 2;
        SceneManager.LoadScene(2);
    }

    public void onClick3(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 3;
        SceneManager.LoadScene(2);
    }

    public void onClick4(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 4;
        SceneManager.LoadScene(2);
    }

    public void onClick5(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 5;
        SceneManager.LoadScene(2);
    }

    public void onClick6(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 6;
        SceneManager.LoadScene(2);
    }

    public void onClick7(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 7;
        SceneManager.LoadScene(2);
    }

    public void onClick8(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 8;
        SceneManager.LoadScene(2);
    }

    public void onClick9(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 9;
        SceneManager.LoadScene(2);
    }

    public void onClick10(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 10;
        SceneManager.LoadScene(2);
    }

    public void onClick11(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 11;
        SceneManager.LoadScene(2);
    }

    public void onClick12(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 12;
        SceneManager.LoadScene(2);
    }

    public void onClick13(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 13;
        SceneManager.LoadScene(2);
    }

    public void onClick14(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 14;
        SceneManager.LoadScene(2);
    }

    public void onClick15(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 15;
        SceneManager.LoadScene(2);
    }

    public void onClick16(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 16;
        SceneManager.LoadScene(2);
    }

    public void onClick17(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 17;
        SceneManager.LoadScene(2);
    }

    public void onClick18(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 18;
        SceneManager.LoadScene(2);
    }

    public void onClick19(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 19;
        SceneManager.LoadScene(2);
    }

    public void onClick20(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 20;
        SceneManager.LoadScene(2);
    }

    public void onClick21(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 21;
        SceneManager.LoadScene(2);
    }

    public void onClick22(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 22;
        SceneManager.LoadScene(2);
    }

    public void onClick23(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 23;
        SceneManager.LoadScene(2);
    }

    public void onClick24(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 24;
        SceneManager.LoadScene(2);
    }

    public void onClick25(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 25;
        SceneManager.LoadScene(2);
    }

    public void onClick26(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 26;
        SceneManager.LoadScene(2);
    }

    public void onClick27(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 27;
        SceneManager.LoadScene(2);
    }

    public void onClick28(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 28;
        SceneManager.LoadScene(2);
    }

    public void onClick29(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 29;
        SceneManager.LoadScene(2);
    }

    /// <summary>
    /// 30 is the value GameOver treats as the end: when LevelSelected equals 30 it shows
    /// allLevelsCleared instead of levelCleared.
    /// </summary>
    public void onClick30(){
        ADmob();
        buttonClick.Play();
        LoadingScreen.SetActive(true);
        StaticScript.LevelSelected = 30;
        SceneManager.LoadScene(2);
    }

    /// <summary>
    /// Public so UI events can call it; it shows the interstitial whose load RequestInterstitial
    /// started in Awake.
    /// </summary>
    public void ADmob()
    {
        interstitial.Show();
    }

    /// <summary>
    /// A request built with no extra settings. It is called only from Awake, so one load is started
    /// per instance of this screen, and nothing here requests another ad after one is shown.
    /// </summary>
    private void RequestInterstitial(){
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
}
