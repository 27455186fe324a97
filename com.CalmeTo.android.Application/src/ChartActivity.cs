/*
 * Shows the chart layout in its own activity and keeps the screen in landscape, following the
 * sensor between both landscape directions; it does nothing else.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Content.PM;

namespace com.CalmeTo.android.Application
{
    [Activity (Label = "CalmeTo", Theme = "@style/Main")]	
    public class ChartActivity : AppCompatActivity
    {
        public ChartActivity ()
        {}
        
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
        
			SetContentView (Resource.Layout.chartfriendly);
			RequestedOrientation = ScreenOrientation.SensorLandscape;
        }
        
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Reports the menu as handled without adding any items.
            return true;
        }
    }
}
