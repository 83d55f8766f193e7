// Stand-in for the Plugin.MtAdmob ad service: no ad is loaded or shown, it writes what it would show.
using System;
using Xamarin.Forms;

namespace MarcTron.Plugin
{
    public class CrossMTAdmob
    {
        public static CrossMTAdmob Current { get; } = new CrossMTAdmob();

        string interstitial;

        public void LoadInterstitial(string adUnitId) => interstitial = adUnitId;

        public void ShowInterstitial() => Console.WriteLine("Interstitial ad: " + interstitial);
    }
}

namespace MarcTron.Plugin.Controls
{
    public class MTAdView : View
    {
        public string AdsId { get; set; }
    }
}
