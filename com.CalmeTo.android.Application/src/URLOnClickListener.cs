/*
 * A click listener that opens a stored address in whichever activity the system offers for viewing
 * it, launched from the stored context.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace com.CalmeTo.android.Application
{
	public class URLOnClickListener : global::Java.Lang.Object, View.IOnClickListener
	{
		private string URL;
		private Context context;

		public URLOnClickListener (string url, Context context)
		{
			URL = url;
			this.context = context;
		}

		public void OnClick (View v)
		{
			// The address is parsed on each click, not when the listener is built.
			Intent tIntent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (URL));
			context.StartActivity (tIntent);
		}
	}
}
