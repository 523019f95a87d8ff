// Stand-in for Unity Ads (not the service): no network, the video ad is printed.
using System;

namespace UnityEngine.Advertisements {

    public static class Advertisement {
        public static void Show() { Console.WriteLine("video ad shown"); }
    }
}
