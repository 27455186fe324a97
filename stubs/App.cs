// Stand-in for the Android host: activities, dialogs and fragments (Android.App, Support V4/V7).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public string Theme { get; set; }

		public bool MainLauncher { get; set; }

		public bool NoHistory { get; set; }
	}

	public enum Result
	{
		Canceled = 0,
		Ok = -1
	}

	public enum DialogFragmentStyle
	{
		Normal = 0
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		internal string Title;

		public void SetTitle(string title)
		{
			Title = title;
		}
	}

	public class Activity : Context
	{
		class WindowManagerImpl : IWindowManager
		{
			public Display DefaultDisplay { get; } = new Display();
		}

		internal Device Device;
		internal Activity Caller;
		internal int? RequestCode;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;
		internal View Content;
		internal readonly Android.Support.V4.App.FragmentManager Fragments;

		public Activity()
		{
			Fragments = new Android.Support.V4.App.FragmentManager(this);
		}

		public Intent Intent { get; set; }

		public ScreenOrientation RequestedOrientation { get; set; }

		public IWindowManager WindowManager { get; } = new WindowManagerImpl();

		public LayoutInflater LayoutInflater
		{
			get { return new LayoutInflater(this); }
		}

		/// <summary>
		/// Gives the activity itself, unlike Android, where the application context is one object
		/// shared by the whole app that outlives each activity.
		/// </summary>
		public Context ApplicationContext
		{
			get { return this; }
		}

		/// <summary>Restores the dialog fragments saved with the activity's state.</summary>
		protected virtual void OnCreate(Bundle savedInstanceState)
		{
			if (savedInstanceState != null && savedInstanceState.Values.TryGetValue("android:fragments", out object saved))
				foreach (var (type, tag, state) in (List<(Type, string, Bundle)>)saved)
					Fragments.Add((Android.Support.V4.App.DialogFragment)Activator.CreateInstance(type), tag, state);
		}

		protected virtual void OnResume()
		{
		}

		/// <summary>Saves the state of each dialog fragment shown.</summary>
		protected virtual void OnSaveInstanceState(Bundle outState)
		{
			var saved = new List<(Type, string, Bundle)>();
			foreach (var fragment in Fragments.Shown.ToList())
			{
				var state = new Bundle();
				fragment.OnSaveInstanceState(state);
				saved.Add((fragment.GetType(), fragment.Tag, state));
			}
			outState.Values["android:fragments"] = saved;
		}

		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual bool OnCreateOptionsMenu(IMenu menu)
		{
			return false;
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		public void SetContentView(int layoutResID)
		{
			Content = LayoutInflater.Inflate(layoutResID, null, false);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return Content?.FindViewById<T>(id);
		}

		public void StartActivity(Type type)
		{
			StartActivity(new Intent(this, type));
		}

		public override void StartActivity(Intent intent)
		{
			Device?.Start(this, intent, null);
		}

		public void StartActivityForResult(Intent intent, int requestCode)
		{
			Device?.Start(this, intent, requestCode);
		}

		public void SetResult(Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public void Finish()
		{
			Device?.Finish(this);
		}

		internal void PerformCreate(Bundle savedInstanceState)
		{
			OnCreate(savedInstanceState);
		}

		internal void PerformResume()
		{
			OnResume();
		}

		internal void PerformSaveInstanceState(Bundle outState)
		{
			OnSaveInstanceState(outState);
		}

		internal void PerformActivityResult(int requestCode, Result resultCode, Intent data)
		{
			OnActivityResult(requestCode, resultCode, data);
		}
	}
}

namespace Android.Support.V7.App
{
	public class AppCompatActivity : Android.App.Activity
	{
		public Android.Support.V4.App.FragmentManager SupportFragmentManager
		{
			get { return Fragments; }
		}

		/// <summary>The device builds the menu afresh each time it shows or uses it.</summary>
		public void SupportInvalidateOptionsMenu()
		{
		}
	}
}

namespace Android.Support.V4.App
{
	/// <summary>The dialog fragments shown over an activity, the last on top.</summary>
	public class FragmentManager : Java.Lang.Object
	{
		internal readonly Android.App.Activity Activity;
		internal readonly List<DialogFragment> Shown = new List<DialogFragment>();

		internal FragmentManager(Android.App.Activity activity)
		{
			Activity = activity;
		}

		internal void Add(DialogFragment fragment, string tag, Bundle savedInstanceState)
		{
			fragment.Manager = this;
			fragment.Tag = tag;
			fragment.OnCreate(savedInstanceState);
			fragment.Dialog = new Android.App.Dialog();
			fragment.View = fragment.OnCreateView(Activity.LayoutInflater, null, savedInstanceState);
			Shown.Add(fragment);
		}
	}

	public class DialogFragment : Java.Lang.Object
	{
		internal FragmentManager Manager;
		internal string Tag;
		internal Android.Views.View View;

		public bool Cancelable { get; set; } = true;

		public Android.App.Dialog Dialog { get; internal set; }

		/// <summary>
		/// Does nothing here: the style and theme are ignored, unlike Android, which applies them
		/// to the dialog.
		/// </summary>
		public void SetStyle(int style, int theme)
		{
		}

		/// <summary>
		/// The fragment is created and its view built at once, before Show returns, where Android
		/// commits a transaction that runs later.
		/// </summary>
		public void Show(FragmentManager manager, string tag)
		{
			manager.Add(this, tag, null);
		}

		public virtual void Dismiss()
		{
			if (Manager != null && Manager.Shown.Remove(this))
				OnDestroyView();
		}

		public virtual void OnCancel(IDialogInterface dialog)
		{
		}

		public virtual void OnCreate(Bundle savedInstanceState)
		{
			if (savedInstanceState != null)
				Cancelable = savedInstanceState.GetInt("android:cancelable") != 0;
		}

		public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public virtual void OnSaveInstanceState(Bundle outState)
		{
			outState.PutInt("android:cancelable", Cancelable ? 1 : 0);
		}

		/// <summary>Called when the dialog's view is torn down: on dismiss, cancel or recreation.</summary>
		public virtual void OnDestroyView()
		{
		}

		public string GetString(int resId)
		{
			return Manager.Activity.GetString(resId);
		}
	}
}
