using GoogleMobileAds.Api;

/// <summary>
/// State that the scenes share. Static fields live on across scene loads.
/// </summary>
public class StaticScript {

    public static bool GameOver;
    public static int LevelSelected;
    public static BannerView bannerView;
    public static bool isShoot;
    // A hit counts only while this is open; Gameplay closes it for 1 second after each shot.
    public static bool triggerChecker = true;
    public static int deerCount;
    public static int headShoot;
    public static int deerCountToView;
    public static bool Attacked;
    // MainMenu shows its "previous games" panel only while this equals 1.
    public static int privevioGames = 1;
}
