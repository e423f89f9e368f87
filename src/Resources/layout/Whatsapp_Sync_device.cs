/*
 * Screen for syncing with another device: when it is created, it sets the system-bar flag on API
 * levels above 21, shows the whatsapp_sync_device layout and passes its adView banner to
 * MyAdmob.LoadBannerAd.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Gms.Ads;

namespace Install_WhatsApp_on_Tablet.Resources.layout
{
    [Activity(Label = "")]
    public class Whatsapp_Sync_device : Activity
    {
        public AdView banner;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Strictly above 21, so API 21 itself keeps the default bars.
            if ((int)Build.VERSION.SdkInt > 21)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.whatsapp_sync_device);
            banner = FindViewById<AdView>(Resource.Id.adView);
            MyAdmob.LoadBannerAd(banner, this);
        }
    }
}
