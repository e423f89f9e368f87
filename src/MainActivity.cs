/*
 * Runs the launcher menu: OnCreate loads two banner ads, builds a MyAdmob that starts loading an
 * interstitial, and wires five menu rows to click handlers. Four rows open other screens and share
 * one interstitial rule through the static CLICKSCOUNT and IsAdInQueue: an ad is requested only
 * when the count is a multiple of CLICKSTOADSHOW and no earlier request is still waiting, and the
 * count advances on every such click. The fifth row opens a Play Store page through whatever app
 * handles the link.
 */
using Android.App;
using Android.Widget;
using Android.Views;
using Android.OS;
using Android.Support.V7.App;
using Android.Views.InputMethods;
using Android.Content;
using Android.Gms.Ads;
using Android.Net;

namespace Install_WhatsApp_on_Tablet
{
    [Activity(Label = "WhatsApp Guide", MainLauncher = true, Icon = "@drawable/icon")]
    public class MainActivity : AppCompatActivity
    {
        public LinearLayout guid_layout;
        public LinearLayout with_sim_layout;
        public LinearLayout without_sim_layout;
        /// <summary>
        /// Static, so it is shared by every MainActivity instance; it stays true from the start of
        /// a show request until that request ends.
        /// </summary>
        public static bool IsAdInQueue = false;
        public AdView banner1,banner2;
        public MyAdmob myAdmob;
        /// <summary>
        /// With the value 2, the first, third, fifth and later odd-numbered navigation clicks are
        /// the ones eligible for an interstitial.
        /// </summary>
        public static int CLICKSTOADSHOW = 2;
        /// <summary>
        /// Starts at 0 and, being static, keeps counting across all four navigation handlers and
        /// across new MainActivity instances for as long as the process lives.
        /// </summary>
        public static int CLICKSCOUNT;
        public LinearLayout syn_on_twodevices_layout;
        public LinearLayout rateUs_layout;
        protected override void OnCreate(Bundle bundle)
        {
            if ((int)Build.VERSION.SdkInt > 21)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            // Created before the layout is set, so the interstitial starts loading at once; the
            // constructor takes the ad unit id read from string resources.
            myAdmob = new MyAdmob(Resources.GetString(Resource.String.admob_interstital_id),this);
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.activity_main);
            banner1 = FindViewById<AdView>(Resource.Id.adView1);
            banner2 = FindViewById<AdView>(Resource.Id.adView2);
            MyAdmob.LoadBannerAd(banner1, this);
            MyAdmob.LoadBannerAd(banner2, this);
            with_sim_layout = FindViewById<LinearLayout>(Resource.Id.with_sim_layout);
            without_sim_layout = FindViewById<LinearLayout>(Resource.Id.without_sim_layout);
            guid_layout = FindViewById<LinearLayout>(Resource.Id.guid_layout);
            syn_on_twodevices_layout = FindViewById<LinearLayout>(Resource.Id.syn_diffrent_device);
            rateUs_layout = FindViewById<LinearLayout>(Resource.Id.go_to_ixtatia);
            without_sim_layout.Click += Without_sim_layout_Click;
            with_sim_layout.Click += With_sim_layout_Click;
            guid_layout.Click += Guid_layout_Click;
            syn_on_twodevices_layout.Click += syn_on_twodevices_layout_Click;
            rateUs_layout.Click += RateUs_layout_Click;
        }

        private void RateUs_layout_Click(object sender, System.EventArgs e)
        {
            var uri = Android.Net.Uri.Parse("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);

        }

        private void syn_on_twodevices_layout_Click(object sender, System.EventArgs e)
        {
            // Worked trace: count 0 shows an ad and becomes 1; count 1 skips; count 2 shows. If a
            // request is still waiting when the count is 2, nothing shows, yet the count still
            // becomes 3, so the next chance comes at 4.
            if (CLICKSCOUNT % CLICKSTOADSHOW == 0 && !IsAdInQueue)
            {
                // If the ad is not yet loaded, this call returns at its first await, so the screen
                // below starts first and the ad appears over it later.
                myAdmob.ShowInterstitialAd(this);
            }
            CLICKSCOUNT++;
            var intent = new Intent(this, typeof(Install_WhatsApp_on_Tablet.Resources.layout.Whatsapp_Sync_device));
            StartActivity(intent);

        }

        private void With_sim_layout_Click(object sender, System.EventArgs e)
        {
            if (CLICKSCOUNT % CLICKSTOADSHOW == 0 && !IsAdInQueue)
            {
                myAdmob.ShowInterstitialAd(this);
            }
            CLICKSCOUNT++;
            var intent = new Intent(this, typeof(OnTabWithSim));
            StartActivity(intent);
        }

        private void Guid_layout_Click(object sender, System.EventArgs e)
        {
            if (CLICKSCOUNT % CLICKSTOADSHOW == 0 && !IsAdInQueue)
            {
                myAdmob.ShowInterstitialAd(this);
            }
            CLICKSCOUNT++;
            var intent = new Intent(this, typeof(Guide));
            StartActivity(intent);
        }

        private void Without_sim_layout_Click(object sender, System.EventArgs e)
        {
            if (CLICKSCOUNT % CLICKSTOADSHOW == 0 && !IsAdInQueue)
            {
                myAdmob.ShowInterstitialAd(this);
            }
            CLICKSCOUNT++;
            
                var intent = new Intent(this, typeof(Without_Sim));
                StartActivity(intent);
     
            
        }

        /// <summary>
        /// Hides the soft keyboard using the window token of whichever view currently has focus.
        /// </summary>
        private void mLayout_Click(object sender, System.EventArgs e)
        {
            InputMethodManager imm = (InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
            imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
        }

    }
}
