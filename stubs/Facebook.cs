// Stand-in for the Facebook SDK (not the sign-in service): Init succeeds at once, ActivateApp is
// printed. The hide delegate is kept in OnHideUnity, where Facebook's own UI would call it.
using System;

namespace Facebook.Unity {

    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public static class FB {
        public static bool IsInitialized;
        public static HideUnityDelegate OnHideUnity;

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity) {
            IsInitialized = true;
            OnHideUnity = onHideUnity;
            Console.WriteLine("facebook initialised");
            onInitComplete();
        }

        public static void ActivateApp() { Console.WriteLine("facebook app activated"); }
    }
}
