// Stand-in for the Android host: the phone. It runs the app's activities, shows the top one and
// its dialogs as text, takes the user's taps, back presses, menu choices and rotations, and
// records what goes to other apps and to the analytics service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Analytics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace Android.StandIn
{
	public class Device
	{
		readonly Assembly app;
		readonly List<Activity> stack = new List<Activity>();
		readonly Queue<Action> pending = new Queue<Action>();
		readonly StringBuilder log = new StringBuilder();
		readonly int firstHit;
		int hitsLogged;

		/// <summary>The intents sent to other apps (browser, dialler, e-mail), as text.</summary>
		public readonly List<string> SentIntents = new List<string>();

		public Device(Assembly app)
		{
			this.app = app;
			firstHit = hitsLogged = GoogleAnalytics.Hits.Count;
		}

		public Activity Top
		{
			get { return stack.LastOrDefault(); }
		}

		/// <summary>The analytics hits sent since the device started, as "type screen".</summary>
		public List<string> Hits
		{
			get { return GoogleAnalytics.Hits.Skip(firstHit).Select(hit => hit.type + " " + hit.screen).ToList(); }
		}

		/// <summary>Starts the activity marked MainLauncher.</summary>
		public string Start()
		{
			return Start(app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
		}

		public string Start(Type activity)
		{
			return Act(() => Start(null, new Intent(null, activity), null));
		}

		/// <summary>Runs one command: tap &lt;text or id name&gt;, back, menu &lt;title&gt;, rotate or home.</summary>
		public string Do(string command)
		{
			string verb = command.Trim().Split(' ')[0];
			string argument = command.Trim().Substring(verb.Length).Trim();
			switch (verb)
			{
				case "tap": return Act(() => Tap(argument));
				case "back": return Act(Back);
				case "menu": return Act(() => Choose(argument));
				case "rotate": return Act(Rotate);
				case "home": return Act(Home);
				default: return "?? commands: tap <text or id name>, back, menu <title>, rotate, home, quit\n";
			}
		}

		/// <summary>Reads commands until quit or the end of the input, printing each screen.</summary>
		public void Run(TextReader input, TextWriter output)
		{
			output.Write(Start());
			string line;
			while (Top != null && (line = input.ReadLine()) != null && line.Trim() != "quit")
			{
				try
				{
					output.Write(Do(line));
				}
				catch (Exception e)
				{
					// An exception ends only the command: queued starts and finishes and the
					// unprinted log are dropped and the app stays open, where on Android an
					// uncaught exception would stop the app.
					pending.Clear();
					log.Clear();
					output.WriteLine("!! " + e.GetType().Name + ": " + e.Message);
				}
			}
		}

		string Act(Action action)
		{
			action();
			while (pending.Count > 0)
				pending.Dequeue()();
			LogHits();
			string shown = log + Screen();
			log.Clear();
			return shown;
		}

		void LogHits()
		{
			foreach (var hit in GoogleAnalytics.Hits.Skip(hitsLogged).ToList())
				log.AppendLine(">> analytics: " + hit.type + " " + hit.screen);
			hitsLogged = GoogleAnalytics.Hits.Count;
		}

		/// <summary>
		/// An intent for one of the app's activities starts it once the current callback returns;
		/// any other intent goes to another app.
		/// </summary>
		internal void Start(Activity from, Intent intent, int? requestCode)
		{
			// Every intent without a component counts as sent elsewhere; implicit intents are
			// never matched against the app's own activities, as Android's intent filters would
			// allow.
			if (intent.Component == null)
			{
				LogHits();
				SentIntents.Add(intent.ToString());
				log.AppendLine(">> to another app: " + intent);
				return;
			}
			pending.Enqueue(() =>
			{
				Activity activity = Create(intent.Component, intent, from, requestCode);
				Activity previous = Top;
				stack.Add(activity);
				if (previous != null && previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
					stack.Remove(previous);
				// The previous top activity gets no pause or stop callback here, unlike on
				// Android.
				activity.PerformCreate(null);
				activity.PerformResume();
			});
		}

		Activity Create(Type type, Intent intent, Activity caller, int? requestCode)
		{
			var activity = (Activity)Activator.CreateInstance(type);
			activity.Device = this;
			activity.Intent = intent;
			activity.Caller = caller;
			activity.RequestCode = requestCode;
			return activity;
		}

		internal void Finish(Activity activity)
		{
			pending.Enqueue(() =>
			{
				int index = stack.IndexOf(activity);
				if (index < 0)
					return;
				stack.RemoveAt(index);
				if (activity.RequestCode != null && stack.Contains(activity.Caller))
					activity.Caller.PerformActivityResult(activity.RequestCode.Value, activity.ResultCode, activity.ResultData);
				if (index == stack.Count && Top != null)
					Top.PerformResume();
			});
		}

		void Back()
		{
			var dialog = Top?.Fragments.Shown.LastOrDefault();
			if (dialog == null)
				Top?.OnBackPressed();
			else if (dialog.Cancelable)
			{
				dialog.OnCancel(dialog.Dialog);
				Top.Fragments.Shown.Remove(dialog);
				dialog.OnDestroyView();
			}
		}

		/// <summary>
		/// Only the top activity is recreated and RequestedOrientation is left as it is; on Android
		/// the activities below it are also recreated when they come back.
		/// </summary>
		void Rotate()
		{
			Activity old = Top;
			var state = new Bundle();
			old.PerformSaveInstanceState(state);
			old.Fragments.Shown.ForEach(dialog => dialog.OnDestroyView());
			Activity activity = Create(old.GetType(), old.Intent, old.Caller, old.RequestCode);
			stack[stack.Count - 1] = activity;
			activity.PerformCreate(state);
			activity.PerformResume();
		}

		/// <summary>
		/// The app goes to the background, which saves its state, and comes back to the same
		/// activity, which is not recreated.
		/// </summary>
		void Home()
		{
			Top.PerformSaveInstanceState(new Bundle());
			Top.PerformResume();
		}

		static Menu OptionsMenu(Activity activity)
		{
			var menu = new Menu();
			activity.OnCreateOptionsMenu(menu);
			return menu;
		}

		void Choose(string title)
		{
			var item = OptionsMenu(Top).Items.FirstOrDefault(i => i.Title == title);
			if (item == null)
				log.AppendLine("?? no menu item " + title);
			else
				item.Listener?.OnMenuItemClick(item);
		}

		void Tap(string target)
		{
			var dialog = Top.Fragments.Shown.LastOrDefault();
			var views = new List<(View view, ListView list, int row)>();
			Walk(dialog != null ? dialog.View : Top.Content, 0, null, -1, new StringBuilder(), views);
			var found = views.FirstOrDefault(v => IdName(v.view) == target || Plain(v.view) == target);
			if (found.view == null)
				found = views.FirstOrDefault(v => Plain(v.view)?.Contains(target) == true);
			if (found.view == null)
				log.AppendLine("?? nothing to tap: " + target);
			else if (found.view.Clickable && found.view.HasClickHandler)
				found.view.PerformClick();
			else if (found.list == null || !found.list.PerformItemClick(found.row))
				log.AppendLine("(nothing happens)");
		}

		/// <summary>The top activity, its menu and any dialog over it, as text.</summary>
		public string Screen()
		{
			Activity top = Top;
			if (top == null)
				return "(the app is closed)\n";
			var screen = new StringBuilder();
			screen.Append("== " + (top.GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? top.GetType().Name) + " ==");
			screen.AppendLine(top.RequestedOrientation == ScreenOrientation.SensorLandscape ? " (landscape)" : "");
			var items = OptionsMenu(top).Items;
			if (items.Count > 0)
				screen.AppendLine("menu: " + string.Join(" | ", items.Select(i => i.Title)));
			Walk(top.Content, 1, null, -1, screen, null);
			foreach (var dialog in top.Fragments.Shown)
			{
				screen.AppendLine("-- dialog: " + dialog.Dialog.Title + " --");
				Walk(dialog.View, 1, null, -1, screen, null);
			}
			return screen.ToString();
		}

		/// <summary>A view and what it shows, as text.</summary>
		public static string Render(View view)
		{
			var text = new StringBuilder();
			Walk(view, 0, null, -1, text, null);
			return text.ToString();
		}

		static string IdName(View view)
		{
			return view.Id != 0 ? view.Context.Resources.Name(view.Id, "Id") : null;
		}

		static string Plain(View view)
		{
			return (view as TextView)?.Text ?? (view as ImageView)?.Drawable;
		}

		static void Walk(View view, int depth, ListView list, int row, StringBuilder text, List<(View, ListView, int)> views)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			views?.Add((view, list, row));
			string indent = new string(' ', 2 * depth) + (view.Id != 0 ? "#" + IdName(view) + " " : "");
			if (view is TextView textView)
			{
				string shown = textView.Styled is SpannableString styled ? styled.Marked(view.Context.Resources) : textView.Text;
				if (textView.LeftDrawable != null)
					shown = "<" + textView.LeftDrawable + "> " + shown;
				if (view is Button)
					shown = "[" + shown + "]";
				text.AppendLine(indent + shown.Replace("\n", "\n" + new string(' ', indent.Length)));
			}
			else if (view is ImageView image)
				text.AppendLine(indent + "<image " + image.Drawable + ">");
			else if (view is ViewSwitcher switcher)
				Walk(switcher.CurrentView, depth, list, row, text, views);
			else if (view is ListView listView)
			{
				listView.Headers.ForEach(header => Walk(header, depth, list, row, text, views));
				var rows = listView.Rows();
				for (int position = 0; position < rows.Count; position++)
				{
					text.AppendLine(new string(' ', 2 * depth) + "row " + position + ":");
					Walk(rows[position], depth + 1, listView, position, text, views);
				}
				listView.Footers.ForEach(footer => Walk(footer, depth, list, row, text, views));
			}
			else
				foreach (View child in ((ViewGroup)view).children)
					Walk(child, depth, list, row, text, views);
		}
	}
}
