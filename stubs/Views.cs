// Stand-in for the Android host: the view tree, the layout inflater, the menu and the display.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public class View : Java.Lang.Object
	{
		public interface IOnClickListener
		{
			void OnClick(View v);
		}

		internal readonly Context Context;
		IOnClickListener clickListener;
		EventHandler click;

		public View(Context context)
		{
			Context = context;
		}

		/// <summary>
		/// Id starts at 0 in this stub, so FindViewById(0) returns the first view that has no id;
		/// on Android an unset id is -1 (NO_ID).
		/// </summary>
		public int Id { get; set; }

		public ViewStates Visibility { get; set; }

		public ViewGroup Parent { get; internal set; }

		public Java.Lang.Object Tag { get; set; }

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public virtual bool Clickable { get; set; }

		public event EventHandler Click
		{
			add { click += value; Clickable = true; }
			remove { click -= value; }
		}

		public void SetOnClickListener(IOnClickListener l)
		{
			clickListener = l;
			Clickable = true;
		}

		internal bool HasClickHandler
		{
			get { return clickListener != null || click != null; }
		}

		internal void PerformClick()
		{
			clickListener?.OnClick(this);
			click?.Invoke(this, EventArgs.Empty);
		}

		internal virtual IEnumerable<View> Children
		{
			get { return Enumerable.Empty<View>(); }
		}

		public View FindViewById(int id)
		{
			if (Id == id)
				return this;
			return Children.Select(child => child.FindViewById(id)).FirstOrDefault(found => found != null);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)FindViewById(id);
		}
	}

	public class ViewGroup : View
	{
		public class LayoutParams : Java.Lang.Object
		{
			public const int FillParent = -1;
			public const int WrapContent = -2;

			/// <summary>
			/// Width and height are dropped here; Android keeps them in the Width and Height
			/// fields.
			/// </summary>
			public LayoutParams(int width, int height)
			{
			}
		}

		internal readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		internal override IEnumerable<View> Children
		{
			get { return children; }
		}

		public virtual void AddView(View child)
		{
			if (child.Parent != null)
				throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			children.Add(child);
			child.Parent = this;
		}

		public virtual void RemoveView(View view)
		{
			int index = children.IndexOf(view);
			if (index >= 0)
				RemoveViewAt(index);
		}

		internal virtual void RemoveViewAt(int index)
		{
			children[index].Parent = null;
			children.RemoveAt(index);
		}

		public void RemoveAllViews()
		{
			while (children.Count > 0)
				RemoveViewAt(children.Count - 1);
		}
	}

	/// <summary>Builds view trees from the app's layout files.</summary>
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		internal LayoutInflater(Context context)
		{
			this.context = context;
		}

		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			context.Resources.Name(resource, "Layout");
			View view = Build(context.Resources.Xml(resource).Root);
			if (root != null && attachToRoot)
			{
				root.AddView(view);
				return root;
			}
			return view;
		}

		/// <summary>
		/// Only six widget tags are known, and only id, text, src and visibility are read. Android
		/// inflates any view class and applies every attribute, such as sizes and margins.
		/// </summary>
		View Build(XElement element)
		{
			View view;
			switch (element.Name.LocalName)
			{
				case "LinearLayout": view = new LinearLayout(context); break;
				case "TextView": view = new TextView(context); break;
				case "Button": view = new Button(context); break;
				case "ImageView": view = new ImageView(context); break;
				case "ListView": view = new ListView(context); break;
				case "ViewSwitcher": view = new ViewSwitcher(context); break;
				default: throw new InvalidOperationException("Binary XML: Error inflating class " + element.Name.LocalName);
			}
			string id = (string)element.Attribute(android + "id");
			if (id != null)
				view.Id = context.Resources.Id("Id", id.Substring(id.IndexOf('/') + 1));
			string text = (string)element.Attribute(android + "text");
			if (text != null)
				((TextView)view).Text = text.StartsWith("@string/") ? context.Resources.GetString(text.Substring(8)) : text;
			string src = (string)element.Attribute(android + "src");
			if (src != null)
				((ImageView)view).SetImageResource(context.Resources.Id("Drawable", src.Substring(src.IndexOf('/') + 1)));
			string visibility = (string)element.Attribute(android + "visibility");
			if (visibility != null)
				view.Visibility = Enum.Parse<ViewStates>(visibility, true);
			foreach (XElement child in element.Elements())
				((ViewGroup)view).AddView(Build(child));
			return view;
		}
	}

	[Flags]
	public enum ShowAsAction
	{
		IfRoom = 1,
		WithText = 4
	}

	public interface IMenuItemOnMenuItemClickListener
	{
		bool OnMenuItemClick(IMenuItem item);
	}

	public interface IMenuItem
	{
		void SetShowAsAction(ShowAsAction actionEnum);

		IMenuItem SetOnMenuItemClickListener(IMenuItemOnMenuItemClickListener menuItemClickListener);
	}

	public interface IMenu
	{
		IMenuItem Add(string title);

		void Clear();
	}

	/// <summary>The options menu that the device shows.</summary>
	internal class Menu : IMenu
	{
		internal class Item : IMenuItem
		{
			internal IMenuItemOnMenuItemClickListener Listener;

			internal string Title;

			/// <summary>
			/// The placement asked for is ignored, so items exist only in Items; Android may show
			/// them in the action bar.
			/// </summary>
			public void SetShowAsAction(ShowAsAction actionEnum)
			{
			}

			public IMenuItem SetOnMenuItemClickListener(IMenuItemOnMenuItemClickListener menuItemClickListener)
			{
				Listener = menuItemClickListener;
				return this;
			}
		}

		internal readonly List<Item> Items = new List<Item>();

		public IMenuItem Add(string title)
		{
			var item = new Item { Title = title };
			Items.Add(item);
			return item;
		}

		public void Clear()
		{
			Items.Clear();
		}
	}

	public class Display : Java.Lang.Object
	{
		/// <summary>The stand-in phone has an xhdpi screen.</summary>
		public void GetMetrics(Android.Util.DisplayMetrics outMetrics)
		{
			outMetrics.Density = 2.0f;
		}
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
		internal Animation()
		{
		}
	}

	public static class AnimationUtils
	{
		/// <summary>Loads an animation file; an id with no file throws.</summary>
		public static Animation LoadAnimation(Context context, int id)
		{
			context.Resources.Xml(id);
			return new Animation();
		}
	}
}
