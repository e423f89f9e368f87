// Stand-in for Google Mobile Ads (Android.Gms.Ads): a request is filled at once unless NoFill is
// set, and an ad shown is one printed line.
using System;
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdView : View
    {
        public void LoadAd(AdRequest request) => Console.WriteLine($"banner {Name}");
    }

    public class InterstitialAd
    {
        public InterstitialAd(Context context) { }

        public string AdUnitId { get; set; }
        public bool IsLoaded { get; private set; }
        public static bool NoFill;

        public void LoadAd(AdRequest request) => IsLoaded = !NoFill;

        // A shown ad is used up until it is loaded again.
        public void Show()
        {
            if (IsLoaded) Console.WriteLine($"interstitial {AdUnitId}");
            IsLoaded = false;
        }
    }
}
