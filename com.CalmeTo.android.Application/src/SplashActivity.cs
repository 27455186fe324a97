/*
 * The launcher screen starts HomeActivity as soon as it is created. NoHistory keeps it out of the
 * back stack, so pressing Back from the home screen does not return here.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Gms.Analytics;
using Android.Util;
using Android.Gms.Analytics.HitBuilders;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Graphics;

namespace com.CalmeTo.android.Application
{
    [Activity(MainLauncher = true, Theme="@style/Splash", NoHistory = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            StartActivity(typeof(HomeActivity));
        }

        protected override void OnResume()
        {           
            base.OnResume();

            // Each resume of the splash screen records one "Splash" screen view.
            var gaTracker = GoogleAnalyticsTracker.GetTracker(this.ApplicationContext);
            gaTracker.SetScreenName("Splash");
            gaTracker.Send(new ScreenViewBuilder().Build());
        }
    }
}
