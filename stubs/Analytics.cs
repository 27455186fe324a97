// Stand-in for the Android host's Google Analytics service: hits are recorded, nothing is sent.
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Analytics
{
	public class GoogleAnalytics : Java.Lang.Object
	{
		static readonly GoogleAnalytics instance = new GoogleAnalytics();

		/// <summary>Each hit sent by any tracker: its type and screen name.</summary>
		internal static readonly List<(string type, string screen)> Hits = new List<(string, string)>();

		public static GoogleAnalytics GetInstance(Context context)
		{
			return instance;
		}

		public void SetLocalDispatchPeriod(int dispatchPeriodInSeconds)
		{
		}

		public Tracker NewTracker(string trackingId)
		{
			return new Tracker();
		}
	}

	public class Tracker : Java.Lang.Object
	{
		string screenName;

		internal Tracker()
		{
		}

		public void EnableAdvertisingIdCollection(bool enabled)
		{
		}

		public void SetScreenName(string screenName)
		{
			this.screenName = screenName;
		}

		public void Send(IDictionary<string, string> parameters)
		{
			lock (GoogleAnalytics.Hits)
				GoogleAnalytics.Hits.Add((parameters["&t"], screenName));
		}
	}
}

namespace Android.Gms.Analytics.HitBuilders
{
	public class ScreenViewBuilder : Java.Lang.Object
	{
		public IDictionary<string, string> Build()
		{
			return new Dictionary<string, string> { { "&t", "screenview" } };
		}
	}
}
