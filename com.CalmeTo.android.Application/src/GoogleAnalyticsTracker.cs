/*
 * Lazily builds one shared Analytics tracker on first request and hands that same instance back to
 * every later caller.
 */
using Android.Content;
using Android.Gms.Analytics;

namespace com.CalmeTo.android.Application
{
	public class GoogleAnalyticsTracker
	{
		private const string PROPERTY_ID = "UA-00000000-0";
		private static Tracker tracker = null;

		public GoogleAnalyticsTracker ()
		{
		}

		public static Tracker GetTracker(Context context)
		{
			// Setup runs only once, so later calls skip it whatever context they pass.
			if (tracker == null)
			{
				GoogleAnalytics analytics = GoogleAnalytics.GetInstance(context);
				analytics.SetLocalDispatchPeriod (60);

				tracker = analytics.NewTracker(PROPERTY_ID);
				tracker.EnableAdvertisingIdCollection(true);
			}

			return tracker;
		}
	}
}
