/*
 * Marks every registered sign in a string as a superscript at three-quarters size, and returns the
 * styled text.
 */
using System;
using Android.Text;
using Android.Text.Style;

namespace com.CalmeTo.android.Application
{
	public static class SuperScriptSpannableHelper
	{
		public static SpannableString getSpannableSuperScriptString(String text) {
			SpannableString tSpannableString = new SpannableString (text);

			var registeredSign = "®";

			int index = 0;
			while (true) {
				index = text.IndexOf (registeredSign, index);

				if (index != -1) {
					tSpannableString.SetSpan (new SuperscriptSpan (), index, index + 1, SpanTypes.ExclusiveExclusive);
					tSpannableString.SetSpan (new RelativeSizeSpan (0.75f), index, index + 1, SpanTypes.ExclusiveExclusive);
				} else {
					break;
				}
				// Each match resumes the search just past it; in "A®B®" signs are found at 1 and
				// 3, then the search from 4 ends the loop.
				index += registeredSign.Length;
			}

			return tSpannableString;
		}
	}
}
