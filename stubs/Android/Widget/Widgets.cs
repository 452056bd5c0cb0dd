// Stands in for Android.Widget: text views keep their text and run text-changed handlers, compound
// buttons keep their checked state, layouts keep children, Toast shows on the device's screen.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }
	public enum ToastLength { Short = 0, Long = 1 }
	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

	public class TextView : View
	{
		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
			public bool Handled { get; set; }
			public Android.Views.InputMethods.ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}

		public interface IOnEditorActionListener : IJavaObject { bool OnEditorAction (TextView v, Android.Views.InputMethods.ImeAction actionId, KeyEvent e); }

		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

		ICharSequence text = new Java.Lang.String ("");
		readonly List<ITextWatcher> watchers = new List<ITextWatcher> ();

		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual string Text { get => text?.ToString () ?? ""; set => SetText (new Java.Lang.String (value ?? ""), BufferType.Normal); }
		public virtual ICharSequence TextFormatted { get => text; set => SetText (value, BufferType.Normal); }
		public string Hint { get => HintFormatted?.ToString (); set => HintFormatted = value == null ? null : new Java.Lang.String (value); }
		public ICharSequence HintFormatted { get; set; }
		public string Error { get; set; }
		// An EditText always holds an editable text, empty at first.
		public IEditable EditableText => text as IEditable ?? (this is EditText ? (IEditable) (text = new SpannableStringBuilder (text?.ToString () ?? "")) : null);
		public int CurrentTextColor { get; private set; } = Color.Black;
		public Android.Content.Res.ColorStateList TextColors { get; private set; }
		public float TextSize { get; set; } = 14;
		public Typeface Typeface { get; set; }
		public GravityFlags Gravity { get; set; }
		public InputTypes InputType { get; set; }
		public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
		public int MaxLines { get; set; } = int.MaxValue;
		public int MinLines { get; set; }
		/// <summary>
		/// Counts only newline-separated lines, with no wrapping and no MaxLines limit; Android
		/// counts laid-out lines and gives 0 before layout.
		/// </summary>
		public int LineCount => Text.Split ('\n').Length;
		public Android.Text.Method.IKeyListener KeyListener { get; set; }
		public IInputFilter [] GetFilters () { return filters; }
		public void SetFilters (IInputFilter [] value) { filters = value; }
		IInputFilter [] filters = new IInputFilter [0];
		public TextPaint Paint { get; } = new TextPaint ();
		public PaintFlags PaintFlags { get; set; }
		/// <summary>
		/// Always null here, unlike Android, which returns the text layout once the view has been
		/// measured.
		/// </summary>
		public new Android.Text.Layout Layout => null;
		public int SelectionStart { get; private set; }
		public int SelectionEnd { get; private set; }
		Drawable [] compound = new Drawable [4];
		public bool Cursor { get; set; }
		public float LetterSpacing { get; set; }
		public TextAlignment TextAlignment { get; set; }

		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>
		/// The buffer type is ignored: an EditText always stores an editable builder, and any other
		/// view keeps the sequence as given.
		/// </summary>
		public void SetText (ICharSequence value, BufferType type)
		{
			var before = text;
			int oldLength = before?.Length () ?? 0;
			var newText = value ?? new Java.Lang.String ("");
			int newLength = newText.Length ();
			foreach (var w in watchers.ToArray ())
				w.BeforeTextChanged (before, 0, oldLength, newLength);
			BeforeTextChanged?.Invoke (this, new TextChangedEventArgs (before, 0, oldLength, newLength));
			text = this is EditText && !(newText is IEditable) ? new SpannableStringBuilder (newText.ToString ()) : newText;
			SelectionStart = SelectionEnd = newLength;
			foreach (var w in watchers.ToArray ())
				w.OnTextChanged (text, 0, oldLength, newLength);
			TextChanged?.Invoke (this, new TextChangedEventArgs (text, 0, oldLength, newLength));
			OnTextChanged (text, 0, oldLength, newLength);
			var editable = text as IEditable ?? new SpannableStringBuilder (text.ToString ());
			foreach (var w in watchers.ToArray ())
				w.AfterTextChanged (editable);
			AfterTextChanged?.Invoke (this, new AfterTextChangedEventArgs (editable));
		}

		public void SetText (string value) { Text = value; }
		public void SetText (string value, BufferType type) { Text = value; }
		public void SetText (ICharSequence value) { SetText (value, BufferType.Normal); }
		public void SetText (char [] value, int start, int length) { Text = new string (value, start, length); }
		public void SetText (int resid) { Text = Context?.GetString (resid) ?? ""; }
		public void Append (string value) { Text = Text + value; }
		public void Append (ICharSequence value) { Text = Text + value; }
		protected virtual void OnTextChanged (ICharSequence text, int start, int lengthBefore, int lengthAfter) { }

		public void AddTextChangedListener (ITextWatcher watcher) { watchers.Add (watcher); }
		public void RemoveTextChangedListener (ITextWatcher watcher) { watchers.Remove (watcher); }

		/// Runs the editor action handlers, as the keyboard's action key does.
		public void OnEditorAction (Android.Views.InputMethods.ImeAction action)
		{
			EditorAction?.Invoke (this, new EditorActionEventArgs (true, action, null));
		}

		public void SetTextColor (Color color) { CurrentTextColor = color; }
		public void SetTextColor (Android.Content.Res.ColorStateList colors) { TextColors = colors; }
		/// <summary>
		/// The unit is ignored and the number is stored as given, whereas Android converts it, so
		/// that TextSize reads back in pixels.
		/// </summary>
		public void SetTextSize (ComplexUnitType unit, float size) { TextSize = size; }
		/// <summary>
		/// Auto-size, text appearance and shadow settings do nothing here, and SetTypeface keeps
		/// the typeface but drops the style.
		/// </summary>
		public void SetAutoSizeTextTypeUniformWithConfiguration (int autoSizeMinTextSize, int autoSizeMaxTextSize, int autoSizeStepGranularity, int unit) { }
		public void SetTextAppearance (int resid) { }
		public void SetTextAppearance (Context context, int resid) { }
		public void SetTypeface (Typeface tf, TypefaceStyle style) { Typeface = tf; }
		public void SetSingleLine () { MaxLines = 1; }
		public void SetSingleLine (bool single) { MaxLines = single ? 1 : int.MaxValue; }
		public void SetLines (int lines) { MaxLines = MinLines = lines; }
		public void SetMaxLines (int lines) { MaxLines = lines; }
		public void SetCursorVisible (bool visible) { Cursor = visible; }
		public void SetRawInputType (InputTypes type) { InputType = type; }
		public void SetSelection (int index) { SelectionStart = SelectionEnd = index; }
		public void SetSelection (int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
		public void SetCompoundDrawablesWithIntrinsicBounds (Drawable left, Drawable top, Drawable right, Drawable bottom) { compound = new [] { left, top, right, bottom }; }
		/// <summary>
		/// The resource-id overloads of the compound drawable setters do nothing, unlike Android,
		/// which loads those drawables.
		/// </summary>
		public void SetCompoundDrawablesWithIntrinsicBounds (int left, int top, int right, int bottom) { }
		public void SetCompoundDrawables (Drawable left, Drawable top, Drawable right, Drawable bottom) { compound = new [] { left, top, right, bottom }; }
		public void SetCompoundDrawablesRelativeWithIntrinsicBounds (Drawable start, Drawable top, Drawable end, Drawable bottom) { compound = new [] { start, top, end, bottom }; }
		public void SetCompoundDrawablesRelativeWithIntrinsicBounds (int start, int top, int end, int bottom) { }
		public void SetShadowLayer (float radius, float dx, float dy, Color color) { }
		/// <summary>
		/// The icon is dropped, and only the message is kept in Error.
		/// </summary>
		public void SetError (string error, Drawable icon) { Error = error; }
		public void SetError (ICharSequence error) { Error = error?.ToString (); }
		public void SetAutoSizeTextTypeWithDefaults (int autoSizeTextType) { }
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { Focusable = true; }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { Focusable = true; }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Focusable = true; }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { Clickable = true; }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Clickable = true; }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public abstract class CompoundButton : Button, ICheckable
	{
		public interface IOnCheckedChangeListener : IJavaObject { void OnCheckedChanged (CompoundButton buttonView, bool isChecked); }

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}

		bool isChecked;
		IOnCheckedChangeListener listener;

		public CompoundButton (Context context) : base (context) { }
		public CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CompoundButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual bool Checked
		{
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				listener?.OnCheckedChanged (this, value);
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
				(Parent as RadioGroup)?.ChildChecked (this);
			}
		}

		public void SetOnCheckedChangeListener (IOnCheckedChangeListener l) { listener = l; }
		public virtual void Toggle () { Checked = !Checked; }
		/// <summary>
		/// Button drawables are ignored here.
		/// </summary>
		public void SetButtonDrawable (Drawable d) { }
		public void SetButtonDrawable (int resid) { }
		internal override void OnPerformClick () { Toggle (); }
	}

	public interface ICheckable : IJavaObject
	{
		bool Checked { get; set; }
		void Toggle ();
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CheckBox (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CheckBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }
		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RadioButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected RadioButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public override void Toggle () { if (!Checked) Checked = true; }
	}

	public class Switch : CompoundButton
	{
		public Switch (Context context) : base (context) { }
		public Switch (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Orientation Orientation { get; set; }
		public GravityFlags Gravity { get; set; }
		public void SetGravity (GravityFlags gravity) { Gravity = gravity; }
		public ShowDividers ShowDividers { get; set; }

		public new class LayoutParams : MarginLayoutParams
		{
			public float Weight;
			public GravityFlags Gravity;
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }
		}
	}

	[Flags] public enum ShowDividers { None = 0, Beginning = 1, Middle = 2, End = 4 }

	public class RadioGroup : LinearLayout
	{
		public interface IOnCheckedChangeListener : IJavaObject { void OnCheckedChanged (RadioGroup group, int checkedId); }

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (int checkedId) { CheckedId = checkedId; }
			public int CheckedId { get; }
		}

		IOnCheckedChangeListener listener;
		public RadioGroup (Context context) : base (context) { }
		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public int CheckedRadioButtonId { get; private set; } = NoId;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		public void SetOnCheckedChangeListener (IOnCheckedChangeListener l) { listener = l; }

		internal void ChildChecked (CompoundButton button)
		{
			if (!button.Checked)
				return;
			foreach (var child in Children)
				if (child is RadioButton r && r != button)
					r.Checked = false;
			CheckedRadioButtonId = button.Id;
			listener?.OnCheckedChanged (this, button.Id);
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (button.Id));
		}
	}

	static class CompoundButtonExtensions
	{
		public static void SetChecked (this CompoundButton b, bool value) { b.Checked = value; }
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public new class LayoutParams : MarginLayoutParams
		{
			public GravityFlags Gravity;
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, GravityFlags gravity) : base (width, height) { Gravity = gravity; }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public new class LayoutParams : MarginLayoutParams
		{
			readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int> ();
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public void AddRule (LayoutRules verb) { rules [verb] = -1; }
			public void AddRule (LayoutRules verb, int subject) { rules [verb] = subject; }
		}
	}

	public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15, AlignParentStart = 20, AlignParentEnd = 21 }

	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Jumps straight to the position with no animation; FullScroll returns true without moving
		/// the view.
		/// </summary>
		public void SmoothScrollTo (int x, int y) { ScrollTo (x, y); }
		public bool FullScroll (FocusSearchDirection direction) { return true; }
		protected virtual void OnScrollChanged (int l, int t, int oldl, int oldt) { }
	}

	public class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context) : base (context) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public void SmoothScrollTo (int x, int y) { ScrollTo (x, y); }
	}

	public class ImageView : View
	{
		public enum ScaleType { Center, CenterCrop, CenterInside, FitCenter, FitEnd, FitStart, FitXy, Matrix }

		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Drawable Drawable { get; private set; }
		public void SetScaleType (ScaleType type) { scaleType = type; }
		ScaleType scaleType = ScaleType.FitCenter;
		public ColorFilter ColorFilter { get; private set; }
		public int ImageAlpha { get; set; } = 255;
		/// Where the image was loaded from, when an image loader set one (shown on the screen print).
		public string Source { get; set; }

		public virtual void SetImageDrawable (Drawable drawable) { Drawable = drawable; }
		public virtual void SetImageBitmap (Bitmap bm) { Drawable = new BitmapDrawable (bm); }
		/// <summary>
		/// The resource is never loaded: any id gives a transparent ColorDrawable, unlike Android,
		/// which shows that resource's image.
		/// </summary>
		public virtual void SetImageResource (int resId) { Drawable = new ColorDrawable (Color.Transparent); }
		public virtual void SetColorFilter (Color color) { ColorFilter = new PorterDuffColorFilter (color, PorterDuff.Mode.SrcAtop); }
		public virtual void SetColorFilter (Color color, PorterDuff.Mode mode) { ColorFilter = new PorterDuffColorFilter (color, mode); }
		public virtual void SetColorFilter (ColorFilter filter) { ColorFilter = filter; }
		public void ClearColorFilter () { ColorFilter = null; }
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { Clickable = true; }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
		public ImageButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Clickable = true; }
		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		/// <summary>
		/// Progress is stored as set, with no clamping to 0..Max as Android does.
		/// </summary>
		public int Progress { get; set; }
		public int Max { get; set; } = 100;
	}

	public class SeekBar : ProgressBar
	{
		public SeekBar (Context context) : base (context) { }
		public SeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class Space : View
	{
		public Space (Context context) : base (context) { }
		public Space (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class Toast : Java.Lang.Object
	{
		readonly string text;
		Toast (string text) { this.text = text; }
		public View View { get; set; }
		public static Toast MakeText (Context context, string text, ToastLength duration) { return new Toast (text); }
		public static Toast MakeText (Context context, ICharSequence text, ToastLength duration) { return new Toast (text?.ToString ()); }
		public static Toast MakeText (Context context, int resId, ToastLength duration) { return new Toast (context.GetString (resId)); }
		/// <summary>
		/// Nothing is displayed: the text, or else the text of a TextView set as View, is appended
		/// to Host.Device.Toasts; duration and gravity are ignored, and Cancel does nothing.
		/// </summary>
		public void Show () { Host.Device.Toasts.Add (text ?? (View as TextView)?.Text ?? ""); }
		public void Cancel () { }
		public void SetGravity (GravityFlags gravity, int xOffset, int yOffset) { }
	}
}

namespace Android.Widget
{
	public interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public interface ISpinnerAdapter : IAdapter
	{
		View GetDropDownView (int position, View convertView, ViewGroup parent);
	}

	public class TimePicker : FrameLayout
	{
		public class TimeChangedEventArgs : EventArgs
		{
			public TimeChangedEventArgs (int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
			public int HourOfDay { get; }
			public int Minute { get; }
		}

		int hour, minute;
		public TimePicker (Context context) : base (context) { }
		public TimePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public event EventHandler<TimeChangedEventArgs> TimeChanged;
		public int Hour { get => hour; set { hour = value; TimeChanged?.Invoke (this, new TimeChangedEventArgs (hour, minute)); } }
		public int Minute { get => minute; set { minute = value; TimeChanged?.Invoke (this, new TimeChangedEventArgs (hour, minute)); } }
		public Java.Lang.Integer CurrentHour { get => new Java.Lang.Integer (Hour); set => Hour = value.IntValue (); }
		public Java.Lang.Integer CurrentMinute { get => new Java.Lang.Integer (Minute); set => Minute = value.IntValue (); }
		public bool Is24HourView { get; private set; }
		public void SetIs24HourView (Java.Lang.Boolean is24HourView) { Is24HourView = is24HourView.BooleanValue (); }
	}

	/// A date picker keeps its date (month 0-based, as Android's) within MinDate..MaxDate (ms since 1970).
	public class DatePicker : FrameLayout
	{
		public DatePicker (Context context) : base (context) { }
		public DatePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public int Year { get; private set; }
		public int Month { get; private set; }
		public int DayOfMonth { get; private set; }
		public long MinDate { get; set; }
		public long MaxDate { get; set; } = long.MaxValue;
		/// <summary>
		/// Stores the date as given without checking MinDate or MaxDate, whereas Android keeps the
		/// date within them.
		/// </summary>
		public void UpdateDate (int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
	}

	/// A spinner shows its selected item's view; the device selects items by SetSelection.
	public class Spinner : FrameLayout
	{
		ISpinnerAdapter adapter;
		int selected = -1;
		public Spinner (Context context) : base (context) { }
		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ISpinnerAdapter Adapter { get => adapter; set { adapter = value; SetSelection (adapter != null && adapter.Count > 0 ? 0 : -1); } }
		public int SelectedItemPosition => selected;
		/// <summary>
		/// Selecting replaces the single child with the adapter's view for that position; an
		/// out-of-range position is still recorded but leaves the spinner empty, and no
		/// item-selected callback runs as it would in Android.
		/// </summary>
		public void SetSelection (int position)
		{
			selected = position;
			RemoveAllViews ();
			if (adapter != null && position >= 0 && position < adapter.Count)
				AddView (adapter.GetView (position, null, this));
		}
	}
}
