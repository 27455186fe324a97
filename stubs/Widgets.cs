// Stand-in for the Android host: the widgets that the app's layouts and code use.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.Animations;

namespace Android.Widget
{
	public class TextView : View
	{
		public enum BufferType
		{
			Spannable = 1
		}

		internal Java.Lang.ICharSequence Styled;
		string text = string.Empty;
		internal string LeftDrawable;

		public TextView(Context context) : base(context)
		{
		}

		public string Text
		{
			get { return text; }
			set { text = value ?? string.Empty; Styled = null; }
		}

		public void SetText(Java.Lang.ICharSequence text, BufferType type)
		{
			this.text = text.ToString();
			Styled = text;
		}

		/// <summary>
		/// This setter and the four after it keep nothing, so colour, size, minimum height,
		/// background and typeface never show in rendered rows; on Android they change how the view
		/// is drawn.
		/// </summary>
		public void SetTextColor(Color color)
		{
		}

		public void SetTextSize(ComplexUnitType unit, float size)
		{
		}

		public void SetMinHeight(int minHeight)
		{
		}

		public void SetBackgroundColor(Color color)
		{
		}

		public void SetTypeface(Typeface tf, TypefaceStyle style)
		{
		}

		public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
		{
			LeftDrawable = left == 0 ? null : Context.Resources.Name(left, "Drawable");
		}
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
			Clickable = true;
		}

		public void SetHeight(int pixels)
		{
		}

		public void SetBackgroundResource(int resid)
		{
			Context.Resources.File(resid);
		}
	}

	public class ImageView : View
	{
		internal string Drawable;

		public ImageView(Context context) : base(context)
		{
		}

		public void SetImageResource(int resId)
		{
			Context.Resources.File(resId);
			Drawable = Context.Resources.Name(resId, "Drawable");
		}
	}

	public class LinearLayout : ViewGroup
	{
		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public void SetMargins(int left, int top, int right, int bottom)
			{
			}
		}

		public LinearLayout(Context context) : base(context)
		{
		}
	}

	/// <summary>
	/// Holds at most two children and shows one of them, as Android's ViewAnimator does.
	/// </summary>
	public class ViewSwitcher : ViewGroup
	{
		int whichChild;

		public ViewSwitcher(Context context) : base(context)
		{
		}

		public Animation InAnimation { get; set; }

		public Animation OutAnimation { get; set; }

		public View CurrentView
		{
			get { return whichChild < children.Count ? children[whichChild] : null; }
		}

		public View NextView
		{
			get
			{
				int index = whichChild == 0 ? 1 : 0;
				return index < children.Count ? children[index] : null;
			}
		}

		public override void AddView(View child)
		{
			if (children.Count >= 2)
				throw new InvalidOperationException("Can't add more than 2 views to a ViewSwitcher");
			base.AddView(child);
		}

		internal override void RemoveViewAt(int index)
		{
			base.RemoveViewAt(index);
			if (children.Count == 0)
				whichChild = 0;
			else if (whichChild >= children.Count)
				whichChild = children.Count - 1;
		}

		/// <summary>
		/// Switching is immediate: InAnimation and OutAnimation are kept but never played, while
		/// Android's ViewAnimator animates the change.
		/// </summary>
		void SetDisplayedChild(int whichChild)
		{
			this.whichChild = whichChild >= children.Count ? 0 : whichChild < 0 ? children.Count - 1 : whichChild;
		}

		public void ShowNext()
		{
			SetDisplayedChild(whichChild + 1);
		}

		public void ShowPrevious()
		{
			SetDisplayedChild(whichChild - 1);
		}

		public void SetInAnimation(Context context, int resourceID)
		{
			InAnimation = AnimationUtils.LoadAnimation(context, resourceID);
		}

		public void SetOutAnimation(Context context, int resourceID)
		{
			OutAnimation = AnimationUtils.LoadAnimation(context, resourceID);
		}
	}

	public class AdapterView : ViewGroup
	{
		public class ItemClickEventArgs : EventArgs
		{
			internal ItemClickEventArgs(int position)
			{
				Position = position;
			}

			public int Position { get; }
		}

		public AdapterView(Context context) : base(context)
		{
		}
	}

	/// <summary>
	/// Shows its header views, a row for each adapter position and its footer views.
	/// </summary>
	public class ListView : AdapterView
	{
		internal readonly List<View> Headers = new List<View>();
		internal readonly List<View> Footers = new List<View>();
		readonly Dictionary<int, View> rows = new Dictionary<int, View>();
		BaseAdapter adapter;

		public ListView(Context context) : base(context)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public BaseAdapter Adapter
		{
			get { return adapter; }
			set { adapter = value; rows.Clear(); }
		}

		/// <summary>
		/// data and isSelectable are ignored here; on Android, isSelectable decides whether the
		/// header can be clicked.
		/// </summary>
		public void AddHeaderView(View v, Java.Lang.Object data, bool isSelectable)
		{
			Headers.Add(v);
		}

		public void AddFooterView(View v, Java.Lang.Object data, bool isSelectable)
		{
			Footers.Add(v);
		}

		public void SetSelector(int resID)
		{
		}

		/// <summary>The row views, asked of the adapter; a row's earlier view is handed back to it.</summary>
		internal List<View> Rows()
		{
			var shown = new List<View>();
			for (int position = 0; adapter != null && position < adapter.Count; position++)
			{
				rows.TryGetValue(position, out View convertView);
				shown.Add(rows[position] = adapter.GetView(position, convertView, this));
			}
			return shown;
		}

		internal override IEnumerable<View> Children
		{
			get { return Headers.Concat(Footers); }
		}

		/// <summary>A tap on a row: ItemClick fires for an enabled row.</summary>
		internal bool PerformItemClick(int position)
		{
			// position is the adapter's own index here; on Android the position passed to item
			// clicks also counts the header views.
			if (!adapter.IsEnabled(position))
				return false;
			ItemClick?.Invoke(this, new ItemClickEventArgs(position));
			return true;
		}
	}

	public abstract class BaseAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }

		public virtual bool IsEnabled(int position)
		{
			return true;
		}

		public abstract Java.Lang.Object GetItem(int position);

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);
	}

	public class ArrayAdapter<T> : BaseAdapter
	{
		readonly Context context;
		readonly int resource;
		readonly int textViewResourceId;
		readonly T[] objects;

		public ArrayAdapter(Context context, int resource, int textViewResourceId, T[] objects)
		{
			this.context = context;
			this.resource = resource;
			this.textViewResourceId = textViewResourceId;
			this.objects = objects;
		}

		public override int Count
		{
			get { return objects.Length; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// Returns the position, not the element; Android's ArrayAdapter.getItem returns
			// objects[position].
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView ?? new LayoutInflater(context).Inflate(resource, parent, false);
			view.FindViewById<TextView>(textViewResourceId).Text = objects[position].ToString();
			return view;
		}
	}
}
