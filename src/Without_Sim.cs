/*
 * Shows the without_sim layout: when created, it adds the draw-system-bar-backgrounds flag above
 * API 21, then finds the adView banner and passes it with this activity to MyAdmob.LoadBannerAd.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Gms.Ads;

namespace Install_WhatsApp_on_Tablet
{
    [Activity(Label = "")]
    public class Without_Sim : Activity
    {
        public AdView banner;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if ((int)Build.VERSION.SdkInt > 21)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.without_sim);
            // The lookup must follow SetContentView, because before that the activity holds no
            // views and the banner would be null.
            banner = FindViewById<AdView>(Resource.Id.adView);
            MyAdmob.LoadBannerAd(banner, this);
        }
    }
}
