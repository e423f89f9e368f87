/*
 * xUnit tests that launch MainActivity through the simulated Device and check the lines the stubs
 * print: screen and layout names, banner loads, store links and interstitials. Each test instance
 * sends Console output to its own buffer. Before launching, it resets MainActivity's static click
 * count and ad-queue flag and the API level, because static fields keep their values between
 * tests. The tests act by tapping view ids and going back, then compare the printed lines or the
 * back stack.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Gms.Ads;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Xunit;

namespace Install_WhatsApp_on_Tablet
{
    // Drives the app as the device starts it and reads what the device prints.
    public class AppTests
    {
        readonly StringWriter output = new StringWriter();

        public AppTests()
        {
            Console.SetOut(output);
            MainActivity.CLICKSCOUNT = 0;
            MainActivity.IsAdInQueue = false;
            Build.VERSION.SdkInt = 36;
            Device.Launch(typeof(MainActivity).Assembly);
        }

        /// <summary>
        /// Empty entries are dropped, so the newline after the last WriteLine adds no blank line.
        /// </summary>
        string[] Lines => output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void LaunchShowsMenuWithBothBanners()
        {
            Assert.Equal(new[] { "MainActivity activity_main", "banner adView1", "banner adView2" }, Lines);
        }

        [Theory]
        [InlineData("with_sim_layout", typeof(OnTabWithSim), "whatsapp_main")]
        [InlineData("guid_layout", typeof(Guide), "whatsapp_windows_btn")]
        [InlineData("without_sim_layout", typeof(Without_Sim), "without_sim")]
        [InlineData("syn_diffrent_device", typeof(Resources.layout.Whatsapp_Sync_device), "whatsapp_sync_device")]
        public void MenuItemOpensItsScreenWithBanner(string id, Type screen, string layout)
        {
            Device.Tap(id);
            Assert.IsType(screen, Device.Top);
            // Only the last two lines are compared, which leaves out the menu's launch lines
            // printed earlier.
            Assert.Equal(new[] { screen.Name + " " + layout, "banner adView" }, Lines.TakeLast(2));
        }

        [Fact]
        public void StoreLinkOpensDeveloperPage()
        {
            Device.Tap("go_to_ixtatia");
            Assert.Equal("open https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", Lines.Last());
        }

        [Fact]
        public void InterstitialShowsOnEverySecondTapUnlessOneIsQueued()
        {
            var shown = new int[5];
            for (int i = 0; i < 5; i++)
            {
                MainActivity.IsAdInQueue = i == 4;
                Device.Tap("with_sim_layout");
                Device.Back();
                shown[i] = Lines.Count(l => l == "interstitial ca-app-pub-3940256099942544/1033173712");
            }
            // The counts are cumulative: the first and third taps add an interstitial, the second
            // and fourth add none, and the fifth, made with IsAdInQueue set, also adds none.
            Assert.Equal(new[] { 1, 1, 2, 2, 2 }, shown);
            Assert.Equal(5, MainActivity.CLICKSCOUNT);
        }

        [Fact]
        public async Task FailedInterstitialLoadFreesItsTurn()
        {
            // NoFill is static and the constructor does not reset it, so the test sets it back to
            // false before other tests run.
            InterstitialAd.NoFill = true;
            Device.Launch(typeof(MainActivity).Assembly);
            Device.Tap("guid_layout");
            InterstitialAd.NoFill = false;
            await Task.Delay(7000);
            Device.Back();
            MainActivity.CLICKSCOUNT = 0;
            Device.Tap("guid_layout");
            Assert.Contains("interstitial", output.ToString());
        }

        [Theory]
        [InlineData(21, false)]
        [InlineData(22, true)]
        public void SystemBarFlagIsSetOnlyAboveApi21(int api, bool set)
        {
            Build.VERSION.SdkInt = api;
            Device.Launch(typeof(MainActivity).Assembly);
            Device.Tap("guid_layout");
            // Every activity on the stack, the menu and the opened guide screen, is checked, so
            // both must apply the same API boundary.
            Assert.All(Device.Stack, a => Assert.Equal(set, a.Window.Flags.HasFlag(WindowManagerFlags.DrawsSystemBarBackgrounds)));
        }
    }
}
