// Stand-in for the Android host: styled text, colours, typefaces and display metrics.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Android.Text
{
	public enum SpanTypes
	{
		ExclusiveExclusive = 33
	}

	public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
	{
		readonly string text;
		internal readonly List<(object what, int start, int end)> Spans = new List<(object, int, int)>();

		public SpannableString(string source)
		{
			text = source;
		}

		public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end > text.Length || start > end)
				throw new System.ArgumentOutOfRangeException(nameof(start), "span " + start + "-" + end + " of " + text.Length);
			Spans.Add((what, start, end));
		}

		public override string ToString()
		{
			return text;
		}

		/// <summary>The text with its styles marked: ^(superscript) and {Style:text}.</summary>
		internal string Marked(Android.Content.Res.Resources resources)
		{
			var marks = new List<(int at, int order, string mark)>();
			foreach (var (what, start, end) in Spans.OrderBy(s => s.start).ThenByDescending(s => s.end))
			{
				if (what is Style.SuperscriptSpan)
					marks.AddRange(new[] { (start, 1, "^("), (end, 0, ")") });
				else if (what is Style.TextAppearanceSpan appearance)
					marks.AddRange(new[] { (start, 1, "{" + resources.Name(appearance.Appearance, "Style") + ":"), (end, 0, "}") });
			}
			var marked = new StringBuilder();
			for (int i = 0; i <= text.Length; i++)
			{
				foreach (var mark in marks.Where(m => m.at == i).OrderBy(m => m.order))
					marked.Append(mark.mark);
				if (i < text.Length)
					marked.Append(text[i]);
			}
			return marked.ToString();
		}
	}
}

namespace Android.Text.Style
{
	public class SuperscriptSpan : Java.Lang.Object
	{
	}

	public class RelativeSizeSpan : Java.Lang.Object
	{
		/// <summary>
		/// The proportion is dropped here, so Marked shows no mark for this span; Android's
		/// RelativeSizeSpan scales the text size by it.
		/// </summary>
		public RelativeSizeSpan(float proportion)
		{
		}
	}

	public class TextAppearanceSpan : Java.Lang.Object
	{
		internal readonly int Appearance;

		public TextAppearanceSpan(Android.Content.Context context, int appearance)
		{
			context.Resources.Name(appearance, "Style");
			Appearance = appearance;
		}
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		internal readonly int Argb;

		public Color(int argb)
		{
			Argb = argb;
		}

		public static Color White
		{
			get { return new Color(unchecked((int)0xFFFFFFFF)); }
		}

		public static Color Black
		{
			get { return new Color(unchecked((int)0xFF000000)); }
		}

		/// <summary>Parses #RRGGBB or #AARRGGBB; anything else throws, as on Android.</summary>
		public static Color ParseColor(string colorString)
		{
			// Only hex forms parse in this stub; Android's Color.parseColor also accepts colour
			// names such as red.
			if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
			    && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, null, out uint value))
				return new Color(unchecked((int)(colorString.Length == 7 ? value | 0xFF000000 : value)));
			throw new System.ArgumentException("Unknown color " + colorString);
		}
	}

	public enum TypefaceStyle
	{
		Bold = 1
	}

	public class Typeface : Java.Lang.Object
	{
		public static readonly Typeface DefaultBold = new Typeface();
	}
}

namespace Android.Util
{
	public enum ComplexUnitType
	{
		Dip = 1
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }
	}
}
