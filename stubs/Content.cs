// Stand-in for the Android host: contexts, intents, bundles, uris and the app's resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public virtual Resources Resources
		{
			get { return Resources.For(GetType().Assembly); }
		}

		public string GetString(int resId)
		{
			return Resources.GetString(resId);
		}

		/// <summary>
		/// A plain context starts nothing here, unlike Android; only Activity overrides this.
		/// </summary>
		public virtual void StartActivity(Intent intent)
		{
		}
	}

	public interface IDialogInterface
	{
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionCall = "android.intent.action.CALL";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";

		internal Type Component;
		internal string Action;
		internal Android.Net.Uri Data;
		internal string MimeType;
		internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

		public Intent()
		{
		}

		/// <summary>
		/// The context is ignored, unlike Android, which takes the package name from it; here the
		/// type alone names the activity.
		/// </summary>
		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent PutExtra(string name, int[] value)
		{
			Extras[name] = value;
			return this;
		}

		public Intent PutExtra(string name, string[] value)
		{
			Extras[name] = value;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			Extras[name] = value;
			return this;
		}

		public int[] GetIntArrayExtra(string name)
		{
			return Extras.TryGetValue(name, out object value) ? value as int[] : null;
		}

		public Intent SetType(string type)
		{
			MimeType = type;
			return this;
		}

		public override string ToString()
		{
			string text = Action ?? Component?.Name;
			if (Data != null)
				text += " " + Data;
			foreach (var extra in Extras)
				text += " " + extra.Key + "=" + (extra.Value is Array a ? string.Join(",", a.Cast<object>()) : extra.Value);
			if (MimeType != null)
				text += " type=" + MimeType;
			return text;
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		SensorLandscape = 6,
		SensorPortrait = 7
	}
}

namespace Android.Content.Res
{
	/// <summary>
	/// The resources of an app: ids and names from its Resource class (named by its
	/// ResourceDesignerAttribute), files from its embedded Resources/ folder.
	/// </summary>
	public class Resources
	{
		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message)
			{
			}
		}

		static readonly Dictionary<Assembly, Resources> loaded = new Dictionary<Assembly, Resources>();

		readonly Assembly app;
		readonly Dictionary<int, string> names = new Dictionary<int, string>();
		readonly Dictionary<string, int> ids = new Dictionary<string, int>();
		readonly Dictionary<string, XElement> values = new Dictionary<string, XElement>();

		internal static Resources For(Assembly app)
		{
			lock (loaded)
			{
				if (!loaded.TryGetValue(app, out Resources resources))
					loaded[app] = resources = new Resources(app);
				return resources;
			}
		}

		Resources(Assembly app)
		{
			this.app = app;
			var designer = app.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>();
			if (designer == null)
				return;
			foreach (Type kind in app.GetType(designer.FullName, true).GetNestedTypes())
				foreach (FieldInfo field in kind.GetFields().Where(f => f.IsLiteral))
				{
					string name = kind.Name + "/" + field.Name;
					names[(int)field.GetRawConstantValue()] = name;
					ids[name] = (int)field.GetRawConstantValue();
				}
			foreach (string file in app.GetManifestResourceNames().Where(n => n.StartsWith("values/")))
				foreach (XElement value in Load(file).Root.Elements())
					values[value.Name.LocalName + "/" + value.Attribute("name").Value] = value;
		}

		XDocument Load(string file)
		{
			using (Stream stream = app.GetManifestResourceStream(file))
				return XDocument.Load(stream);
		}

		/// <summary>The name of a resource of the given kind ("Layout", "Drawable", ...).</summary>
		internal string Name(int id, string kind)
		{
			if (names.TryGetValue(id, out string name) && name.StartsWith(kind + "/"))
				return name.Substring(kind.Length + 1);
			throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " is not a " + kind);
		}

		internal int Id(string kind, string name)
		{
			if (ids.TryGetValue(kind + "/" + name, out int id))
				return id;
			throw new NotFoundException("No resource " + kind + "/" + name);
		}

		/// <summary>The file of a layout, animation or drawable resource, in its folder.</summary>
		internal string File(int id)
		{
			if (!names.TryGetValue(id, out string name))
				throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
			string[] parts = name.Split('/');
			string folder = parts[0] == "Animation" ? "anim" : parts[0].ToLowerInvariant();
			// Only unqualified folders are searched, so a variant such as layout-land is never
			// chosen by configuration as it would be on Android.
			string file = app.GetManifestResourceNames().FirstOrDefault(n => n.StartsWith(folder + "/")
			                                                                && Path.GetFileNameWithoutExtension(n) == parts[1]);
			if (file == null)
				throw new NotFoundException("No file for " + folder + "/" + parts[1]);
			return file;
		}

		internal XDocument Xml(int id)
		{
			return Load(File(id));
		}

		XElement Value(string type, string name)
		{
			if (values.TryGetValue(type + "/" + name, out XElement value))
				return value;
			throw new NotFoundException("No " + type + " named " + name);
		}

		/// <summary>Android's handling of a string value: spaces collapse, escapes are resolved.</summary>
		static string Text(XElement value)
		{
			string text = Regex.Replace(value.Value.Trim(), @"\s+", " ");
			// Only \n becomes a control character; any other escaped character stands for itself,
			// so \t gives t where Android gives a tab, and double quotes are kept rather than
			// stripped.
			return Regex.Replace(text, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value);
		}

		internal string GetString(string name)
		{
			return Text(Value("string", name));
		}

		public string GetString(int id)
		{
			return GetString(Name(id, "String"));
		}

		public string[] GetStringArray(int id)
		{
			return Value("string-array", Name(id, "Array")).Elements("item").Select(Text).ToArray();
		}

		public Android.Graphics.Color GetColor(int id)
		{
			if (id == Android.Resource.Color.White)
				return Android.Graphics.Color.White;
			if (id == Android.Resource.Color.Transparent)
				return new Android.Graphics.Color(0);
			return Android.Graphics.Color.ParseColor(Text(Value("color", Name(id, "Color"))));
		}
	}
}

namespace Android.OS
{
	public class Bundle
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public void PutInt(string key, int value)
		{
			Values[key] = value;
		}

		/// <summary>
		/// A missing key gives 0 as on Android, but a value of another type throws
		/// InvalidCastException here and in the getters below, where Android returns the default.
		/// </summary>
		public int GetInt(string key)
		{
			return Values.TryGetValue(key, out object value) ? (int)value : 0;
		}

		public void PutIntArray(string key, int[] value)
		{
			Values[key] = value;
		}

		public int[] GetIntArray(string key)
		{
			return Values.TryGetValue(key, out object value) ? (int[])value : null;
		}

		public void PutString(string key, string value)
		{
			Values[key] = value;
		}

		public string GetString(string key)
		{
			return Values.TryGetValue(key, out object value) ? (string)value : null;
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string uri;

		Uri(string uri)
		{
			this.uri = uri;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		public override string ToString()
		{
			return uri;
		}
	}
}
