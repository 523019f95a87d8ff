// Stand-in for the Google Mobile Ads plug-in (not the service): no network. LoadAd marks an ad
// loaded; Show prints it, or that it is not loaded yet; Destroy unloads it.
using System;

namespace GoogleMobileAds.Api {

    public class AdRequest {
        public class Builder {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { TopLeft }

    public abstract class Ad {
        readonly string kind;
        bool loaded;

        protected Ad(string kind) { this.kind = kind; }

        public void LoadAd(AdRequest request) { loaded = true; }

        public void Show() { Console.WriteLine(kind + (loaded ? " ad shown" : " ad not loaded")); }

        public void Destroy() { loaded = false; Console.WriteLine(kind + " ad destroyed"); }
    }

    public class BannerView : Ad {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner") { }
    }

    public class InterstitialAd : Ad {
        public InterstitialAd(string adUnitId) : base("interstitial") { }
    }
}
