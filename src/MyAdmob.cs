/*
 * Wraps Google Mobile Ads for the app: a static helper loads any banner on the UI thread, while
 * each instance keeps one interstitial that the constructor starts loading. ShowInterstitialAd
 * waits for that ad, shows it, then replaces it with a freshly loaded one, and flags the wait in
 * MainActivity.IsAdInQueue.
 */
using System;
using System.Threading.Tasks;
using Android.Gms.Ads;
using Android.App;
using Android.Runtime;

namespace Install_WhatsApp_on_Tablet
{
    public class MyAdmob
    {


        InterstitialAd interstitialAd;
        String interstitialId;

        public MyAdmob(String interstitialId ,Activity activity)
        {

            this.interstitialId = interstitialId;
            
            InitInterstitialAd(activity);
         
        }


        public static void LoadBannerAd(AdView bannerView, Activity activity)
        {
            // The load is posted to the UI thread, so callers need not be on it.
            activity.RunOnUiThread(() =>
            {
                bannerView.LoadAd(new AdRequest.Builder().Build());

             
            });
        }


        private void InitInterstitialAd(Activity activity)
        {
            // A new object on every call; the previous interstitial is dropped rather than
            // reloaded.
            interstitialAd = new InterstitialAd(Application.Context);
            interstitialAd.AdUnitId = interstitialId;
            AdRequest adRequest = new AdRequest.Builder().Build();

            activity.RunOnUiThread(() => 
            {
                interstitialAd.LoadAd(adRequest);
            });
        }

        /// <summary>
        /// Async void: callers cannot await it, and it polls every 100 ms until the ad loads, for
        /// at most 5 s; an ad still not loaded shows nothing.
        /// </summary>
        public async void ShowInterstitialAd( Activity activity)
        {
            // Set before the first await, so a click during the wait skips its own request.
            MainActivity.IsAdInQueue = true;

            for (int polls = 0; ; polls++)
            {
                    if (interstitialAd.IsLoaded || polls == 50)
                    {
                        interstitialAd.Show();

                        InitInterstitialAd(activity);

                        MainActivity.IsAdInQueue = false;



                        break;
                    }
                   
                await Task.Delay(100);
            }
           
         
        }

    }
}
