// Stands in for Android.Text (editable text, spans kept with the text, HTML to plain text, text
// watchers, input types and filters), Android.Text.Method, .Style and .Format.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;

namespace Android.Text
{
	[Flags] public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, TextVariationEmailAddress = 32, TextVariationPassword = 128, TextVariationVisiblePassword = 144, TextVariationPersonName = 96, TextVariationPostalAddress = 112, TextFlagCapSentences = 16384, TextFlagCapWords = 8192, TextFlagCapCharacters = 4096, TextFlagMultiLine = 131072, TextFlagNoSuggestions = 524288, NumberFlagDecimal = 8192, NumberFlagSigned = 4096, NumberVariationNormal = 0, NumberVariationPassword = 16, DatetimeVariationDate = 16, DatetimeVariationTime = 32 }
	[Flags] public enum SpanTypes { InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveExclusive = 33, ExclusiveInclusive = 34, Paragraph = 51, Composing = 256 }
	public enum FromHtmlOptions { ModeLegacy = 0, ModeCompact = 63 }
	public enum Layout_Alignment { AlignNormal, AlignOpposite, AlignCenter }

	public interface ISpanned : ICharSequence
	{
		Java.Lang.Object [] GetSpans (int start, int end, Java.Lang.Class type);
		int GetSpanStart (Java.Lang.Object tag);
		int GetSpanEnd (Java.Lang.Object tag);
	}

	public interface ISpannable : ISpanned
	{
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);
		void RemoveSpan (Java.Lang.Object what);
	}

	public interface IEditable : ISpannable
	{
		IEditable Append (ICharSequence text);
		IEditable Append (string text);
		void Clear ();
		IEditable Delete (int st, int en);
		IEditable Insert (int where, ICharSequence text);
		IEditable Replace (int st, int en, ICharSequence text);
		IInputFilter [] GetFilters ();
		void SetFilters (IInputFilter [] filters);
	}

	public interface INoCopySpan : IJavaObject { }

	public static class IEditableExtensions
	{
		public static IEditable Insert (this IEditable e, int where, string text) { return e.Insert (where, new Java.Lang.String (text ?? "")); }
		public static IEditable Replace (this IEditable e, int st, int en, string text) { return e.Replace (st, en, new Java.Lang.String (text ?? "")); }
	}

	public interface ITextWatcher : IJavaObject, INoCopySpan
	{
		void AfterTextChanged (IEditable s);
		void BeforeTextChanged (ICharSequence s, int start, int count, int after);
		void OnTextChanged (ICharSequence s, int start, int before, int count);
	}

	public interface IInputFilter : IJavaObject
	{
		ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
	}

	public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		public InputFilterLengthFilter (int max) { Max = max; }
		public int Max { get; }
		/// <summary>
		/// Always returns null, which keeps the whole input in this stub, whereas Android's
		/// LengthFilter cuts text that would go past Max.
		/// </summary>
		public ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend) { return null; }
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (ICharSequence text, int start, int beforeCount, int afterCount) { Text = text?.ToString () ?? ""; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs (IEditable editable) { Editable = editable; }
		public IEditable Editable { get; }
	}

	/// Text with spans kept beside it.
	public class SpannableStringBuilder : Java.Lang.Object, IEditable
	{
		readonly System.Text.StringBuilder text;
		readonly List<(Java.Lang.Object what, int start, int end)> spans = new List<(Java.Lang.Object, int, int)> ();
		IInputFilter [] filters = new IInputFilter [0];

		public SpannableStringBuilder () { text = new System.Text.StringBuilder (); }
		public SpannableStringBuilder (string value) { text = new System.Text.StringBuilder (value ?? ""); }
		public SpannableStringBuilder (ICharSequence value) : this (value?.ToString ()) { }

		public char CharAt (int index) { return text [index]; }
		public int Length () { return text.Length; }
		/// <summary>
		/// Spans are dropped from the copy; Android's subSequence keeps the spans that fall inside
		/// the range.
		/// </summary>
		public ICharSequence SubSequenceFormatted (int start, int end) { return new SpannableStringBuilder (text.ToString (start, end - start)); }
		public override string ToString () { return text.ToString (); }
		public IEnumerator<char> GetEnumerator () { return text.ToString ().GetEnumerator (); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return GetEnumerator (); }

		/// <summary>
		/// Flags are ignored, and setting a span that is already attached adds a second entry
		/// rather than moving it as Android does; GetSpanStart and GetSpanEnd then answer with the
		/// first entry.
		/// </summary>
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) { spans.Add ((what, start, end)); }
		public void RemoveSpan (Java.Lang.Object what) { spans.RemoveAll (s => s.what == what); }
		/// <summary>
		/// The type is ignored, so every overlapping span comes back, unlike Android, which returns
		/// only spans of that kind.
		/// </summary>
		public Java.Lang.Object [] GetSpans (int start, int end, Java.Lang.Class type) { return spans.Where (s => s.start < end && s.end > start).Select (s => s.what).ToArray (); }
		public int GetSpanStart (Java.Lang.Object tag) { return spans.Where (s => s.what == tag).Select (s => s.start).DefaultIfEmpty (-1).First (); }
		public int GetSpanEnd (Java.Lang.Object tag) { return spans.Where (s => s.what == tag).Select (s => s.end).DefaultIfEmpty (-1).First (); }

		public IEditable Append (ICharSequence value) { text.Append (value?.ToString ()); return this; }
		public IEditable Append (string value) { text.Append (value); return this; }
		public SpannableStringBuilder Append (ICharSequence value, Java.Lang.Object what, SpanTypes flags) { int start = text.Length; text.Append (value?.ToString ()); SetSpan (what, start, text.Length, flags); return this; }
		public SpannableStringBuilder Append (string value, Java.Lang.Object what, SpanTypes flags) { return Append (new Java.Lang.String (value), what, flags); }
		public void Clear () { text.Clear (); spans.Clear (); }
		/// <summary>
		/// Delete, Insert and Replace leave span offsets as they were and never run the stored
		/// filters, while Android shifts spans with each edit and passes inserted text through the
		/// filters.
		/// </summary>
		public IEditable Delete (int st, int en) { text.Remove (st, en - st); return this; }
		public IEditable Insert (int where, ICharSequence value) { text.Insert (where, value?.ToString ()); return this; }
		public IEditable Insert (int where, string value) { text.Insert (where, value); return this; }
		public IEditable Replace (int st, int en, ICharSequence value) { text.Remove (st, en - st).Insert (st, value?.ToString ()); return this; }
		public IEditable Replace (int st, int en, string value) { text.Remove (st, en - st).Insert (st, value); return this; }
		public IInputFilter [] GetFilters () { return filters; }
		public void SetFilters (IInputFilter [] value) { filters = value; }
	}

	public class SpannableString : SpannableStringBuilder
	{
		public SpannableString (string value) : base (value) { }
		public SpannableString (ICharSequence value) : base (value) { }
		public static SpannableString ValueOf (ICharSequence source) { return new SpannableString (source); }
	}

	public class SpannedString : SpannableStringBuilder
	{
		public SpannedString (ICharSequence value) : base (value) { }
	}

	/// HTML reduced to its plain text, as the screen shows it.
	public static class Html
	{
		public static ISpanned FromHtml (string source) { return FromHtml (source, FromHtmlOptions.ModeLegacy); }
		public static ISpanned FromHtml (string source, FromHtmlOptions flags)
		{
			// The result carries no spans (no bold, links or images) in this stub, unlike Android,
			// which marks such tags with spans.
			var text = Regex.Replace (source ?? "", @"<br\s*/?>|</p>|</div>|</li>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace (text, "<[^>]+>", "");
			return new SpannableStringBuilder (System.Net.WebUtility.HtmlDecode (text).Trim ());
		}
		public static ISpanned FromHtml (string source, FromHtmlOptions flags, IImageGetter imageGetter, ITagHandler tagHandler) { return FromHtml (source, flags); }

		public interface IImageGetter : IJavaObject { Android.Graphics.Drawables.Drawable GetDrawable (string source); }
		public interface ITagHandler : IJavaObject { void HandleTag (bool opening, string tag, IEditable output, Org.Xml.Sax.IXMLReader xmlReader); }
	}

	public class TextPaint : Android.Graphics.Paint
	{
		public TextPaint () { }
		public TextPaint (PaintFlags flags) : base (flags) { }
	}

	public abstract class Layout : Java.Lang.Object
	{
		public abstract int LineCount { get; }
		public abstract int GetEllipsisCount (int line);
		public abstract int GetLineEnd (int line);
	}

	public class StaticLayout : Layout
	{
		readonly string text;
		/// <summary>
		/// Width, paint, alignment and spacing are ignored: lines are counted only at '\n', with no
		/// wrapping as Android does, and every line ends at the end of the text.
		/// </summary>
		public StaticLayout (ICharSequence source, TextPaint paint, int width, Layout_Alignment align, float spacingmult, float spacingadd, bool includepad) { text = source?.ToString () ?? ""; }
		public override int LineCount => text.Split ('\n').Length;
		public override int GetEllipsisCount (int line) { return 0; }
		public override int GetLineEnd (int line) { return text.Length; }
		public int Height => LineCount * 20;
	}
}

namespace Java.Lang
{
	public static class ICharSequenceExtensions
	{
		public static string SubSequence (this ICharSequence s, int start, int end) { return s.ToString ().Substring (start, end - start); }
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod : IJavaObject { }
	public interface IKeyListener : IJavaObject { Android.Text.InputTypes InputType { get; } }
	public interface ITransformationMethod : IJavaObject { }

	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		static readonly LinkMovementMethod instance = new LinkMovementMethod ();
		public static IMovementMethod Instance => instance;
	}

	public class NumberKeyListener : Java.Lang.Object, IKeyListener
	{
		public virtual Android.Text.InputTypes InputType => Android.Text.InputTypes.ClassNumber;
	}

	public class DigitsKeyListener : NumberKeyListener
	{
		DigitsKeyListener (string accepted) { Accepted = accepted; }
		public string Accepted { get; }
		public static DigitsKeyListener GetInstance (string accepted) { return new DigitsKeyListener (accepted); }
		public static DigitsKeyListener GetInstance (bool sign, bool @decimal) { return new DigitsKeyListener ("0123456789" + (sign ? "-" : "") + (@decimal ? "." : "")); }
		public static DigitsKeyListener GetInstance (Java.Util.Locale locale) { return new DigitsKeyListener ("0123456789"); }
	}

	public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		static readonly PasswordTransformationMethod instance = new PasswordTransformationMethod ();
		public static PasswordTransformationMethod Instance => instance;
	}

	public class HideReturnsTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		static readonly HideReturnsTransformationMethod instance = new HideReturnsTransformationMethod ();
		public static HideReturnsTransformationMethod Instance => instance;
	}
}

namespace Android.Text.Style
{
	public abstract class CharacterStyle : Java.Lang.Object
	{
		public abstract void UpdateDrawState (Android.Text.TextPaint tp);
	}

	public abstract class MetricAffectingSpan : CharacterStyle
	{
		public abstract void UpdateMeasureState (Android.Text.TextPaint textPaint);
	}

	public abstract class ClickableSpan : CharacterStyle
	{
		public abstract void OnClick (Android.Views.View widget);
		public override void UpdateDrawState (Android.Text.TextPaint ds) { }
	}

	public class ForegroundColorSpan : CharacterStyle
	{
		public ForegroundColorSpan (Color color) { ForegroundColor = color; }
		public int ForegroundColor { get; }
		public override void UpdateDrawState (Android.Text.TextPaint tp) { }
	}

	public class BackgroundColorSpan : CharacterStyle
	{
		public BackgroundColorSpan (Color color) { }
		public override void UpdateDrawState (Android.Text.TextPaint tp) { }
	}

	public class TypefaceSpan : MetricAffectingSpan
	{
		public TypefaceSpan (string family) { Family = family; }
		public TypefaceSpan (Android.OS.Parcel src) { Family = src.ReadString (); }
		protected TypefaceSpan (IntPtr javaReference, JniHandleOwnership transfer) { }
		public string Family { get; }
		public override void UpdateDrawState (Android.Text.TextPaint tp) { }
		public override void UpdateMeasureState (Android.Text.TextPaint textPaint) { }
	}

	public class StyleSpan : MetricAffectingSpan
	{
		public StyleSpan (TypefaceStyle style) { Style = style; }
		public TypefaceStyle Style { get; }
		public override void UpdateDrawState (Android.Text.TextPaint tp) { }
		public override void UpdateMeasureState (Android.Text.TextPaint textPaint) { }
	}

	public class RelativeSizeSpan : MetricAffectingSpan
	{
		public RelativeSizeSpan (float proportion) { }
		public override void UpdateDrawState (Android.Text.TextPaint tp) { }
		public override void UpdateMeasureState (Android.Text.TextPaint textPaint) { }
	}

	public class AbsoluteSizeSpan : MetricAffectingSpan
	{
		public AbsoluteSizeSpan (int size, bool dip) { }
		public override void UpdateDrawState (Android.Text.TextPaint tp) { }
		public override void UpdateMeasureState (Android.Text.TextPaint textPaint) { }
	}

	public class URLSpan : ClickableSpan
	{
		public URLSpan (string url) { URL = url; }
		public string URL { get; }
		public override void OnClick (Android.Views.View widget) { }
	}

	public class ImageSpan : Java.Lang.Object
	{
		public ImageSpan (Android.Graphics.Drawables.Drawable d) { }
		public ImageSpan (Android.Graphics.Drawables.Drawable d, int verticalAlignment) { }
	}
}

namespace Android.Text.Format
{
	public class DateFormat : Java.Lang.Object
	{
		/// <summary>
		/// Always true here; Android reads the device's 12- or 24-hour setting.
		/// </summary>
		public static bool Is24HourFormat (Android.Content.Context context) { return true; }
		/// <summary>
		/// The format is a .NET pattern applied in UTC, whereas Android takes its own pattern
		/// letters and uses the default time zone.
		/// </summary>
		public static Java.Lang.ICharSequence Format (string inFormat, long inTimeInMillis) { return new Java.Lang.String (DateTimeOffset.FromUnixTimeMilliseconds (inTimeInMillis).ToString (inFormat)); }
	}
}

namespace Org.Xml.Sax
{
	public interface IXMLReader : IJavaObject { }
}
