/*
 * Shows a guide screen with one banner ad: on SDK levels above 21 the window may draw system bar
 * backgrounds, then the layout is set and its banner is handed to MyAdmob to load.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Gms.Ads;

namespace Install_WhatsApp_on_Tablet
{
    [Activity(Label = "")]
    public class Guide : Activity
    {
        public AdView banner;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if ((int)Build.VERSION.SdkInt > 21)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.whatsapp_windows_btn);
            banner = FindViewById<AdView>(Resource.Id.adView);
            MyAdmob.LoadBannerAd(banner, this);
        }

    }
}
