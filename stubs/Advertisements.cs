// Stand-in for the ad network (namespace UnityEngine.Advertisements) that AdsManager hands on to: no ad is fetched
// or drawn; it keeps what would be on screen and prints each change.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        // Where the banner shows, or null; whether the large native ad shows; the full-screen ads shown, in order.
        public static string banner;
        public static bool nativeLarge;
        public static readonly List<string> shown = new List<string>();

        public static void ShowBanner(string position)
        {
            banner = position;
            Console.WriteLine("Ad: banner at " + position);
        }

        public static void HideBanner()
        {
            banner = null;
            Console.WriteLine("Ad: banner hidden");
        }

        public static void ShowNativeLarge()
        {
            nativeLarge = true;
            Console.WriteLine("Ad: large native ad");
        }

        public static void DestroyNativeLarge()
        {
            nativeLarge = false;
            Console.WriteLine("Ad: large native ad removed");
        }

        public static void Show(string placement)
        {
            shown.Add(placement);
            Console.WriteLine("Ad: full-screen " + placement);
        }

        internal static void Reset()
        {
            banner = null;
            nativeLarge = false;
            shown.Clear();
        }
    }
}
