/*
 * Shows a screen with a banner ad: on SDK levels above 21 the window may draw system bar
 * backgrounds, then whatsapp_main is set as the layout before its banner is looked up and loaded.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Gms.Ads;

namespace Install_WhatsApp_on_Tablet
{
    [Activity(Label = "")]
    public class OnTabWithSim : Activity
    {
        public AdView banner;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if ((int)Build.VERSION.SdkInt > 21)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.whatsapp_main);
            banner = FindViewById<AdView>(Resource.Id.adView);
            MyAdmob.LoadBannerAd(banner, this);
        }


    }
}
