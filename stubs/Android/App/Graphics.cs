// Stands in for Android.Graphics and Android.Graphics.Drawables: colours are real ARGB values;
// bitmaps, canvases and paints keep their sizes and settings but draw nothing.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Graphics
{
	public struct Color
	{
		int argb;
		public Color (int argb) { this.argb = argb; }
		public Color (int r, int g, int b) : this (r, g, b, 255) { }
		public Color (int r, int g, int b, int a) { argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255); }
		public byte A { get => (byte) (argb >> 24); set => argb = (argb & 0x00FFFFFF) | value << 24; }
		public byte R { get => (byte) (argb >> 16); set => argb = (int) (argb & 0xFF00FFFF) | value << 16; }
		public byte G { get => (byte) (argb >> 8); set => argb = (int) (argb & 0xFFFF00FF) | value << 8; }
		public byte B { get => (byte) argb; set => argb = (int) (argb & 0xFFFFFF00) | value; }
		public static implicit operator int (Color c) { return c.argb; }
		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
		public static Color Transparent => new Color (0);
		public static Color Red => new Color (unchecked ((int) 0xFFFF0000));
		public static Color Argb (int a, int r, int g, int b) { return new Color (r, g, b, a); }
		public static Color Rgb (int r, int g, int b) { return new Color (r, g, b); }
		/// <summary>
		/// Accepts only six- or eight-digit hex strings; Android's ParseColor also accepts colour
		/// names such as "red", which throw here.
		/// </summary>
		public static Color ParseColor (string colorString)
		{
			var hex = colorString.TrimStart ('#');
			if (hex.Length == 6)
				hex = "FF" + hex;
			if (hex.Length != 8)
				throw new ArgumentException ("Unknown color " + colorString);
			return new Color (unchecked ((int) Convert.ToUInt32 (hex, 16)));
		}
		public static void ColorToHSV (Color color, float [] hsv)
		{
			float r = color.R / 255f, g = color.G / 255f, b = color.B / 255f;
			float max = Math.Max (r, Math.Max (g, b)), min = Math.Min (r, Math.Min (g, b)), d = max - min;
			float h = d == 0 ? 0 : max == r ? 60 * (((g - b) / d) % 6) : max == g ? 60 * ((b - r) / d + 2) : 60 * ((r - g) / d + 4);
			hsv [0] = h < 0 ? h + 360 : h;
			hsv [1] = max == 0 ? 0 : d / max;
			hsv [2] = max;
		}
		public static Color HSVToColor (float [] hsv)
		{
			float h = hsv [0], s = hsv [1], v = hsv [2];
			float c = v * s, x = c * (1 - Math.Abs ((h / 60) % 2 - 1)), m = v - c;
			float r = 0, g = 0, b = 0;
			if (h < 60) { r = c; g = x; } else if (h < 120) { r = x; g = c; } else if (h < 180) { g = c; b = x; } else if (h < 240) { g = x; b = c; } else if (h < 300) { r = x; b = c; } else { r = c; b = x; }
			return new Color ((int) ((r + m) * 255), (int) ((g + m) * 255), (int) ((b + m) * 255));
		}
		public override string ToString () { return "#" + argb.ToString ("X8"); }
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }
	public enum Format { Translucent = -3 }

	public class Typeface : Java.Lang.Object
	{
		Typeface (string family, TypefaceStyle style) { Family = family; Style = style; }
		public string Family { get; }
		public TypefaceStyle Style { get; }
		public static readonly Typeface Default = new Typeface ("sans-serif", TypefaceStyle.Normal);
		public static Typeface Create (string familyName, TypefaceStyle style) { return new Typeface (familyName, style); }
		public static Typeface Create (Typeface family, TypefaceStyle style) { return new Typeface (family?.Family, style); }
	}

	[Flags] public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, Dither = 4, UnderlineText = 8, StrikeThruText = 16, FakeBoldText = 32 }

	public class Paint : Java.Lang.Object
	{
		public enum Style { Fill, Stroke, FillAndStroke }

		public Paint () { }
		public Paint (PaintFlags flags) { Flags = flags; }
		public PaintFlags Flags { get; set; }
		public Color Color { get; set; }
		/// <summary>
		/// Alpha is kept apart from Color in this stub, so setting one leaves the other unchanged;
		/// on Android, Paint's alpha is the alpha byte of its colour.
		/// </summary>
		public int Alpha { get; set; } = 255;
		public bool AntiAlias { get; set; }
		public bool FakeBoldText { get; set; }
		public float TextSize { get; set; } = 14;
		public Typeface Typeface { get; set; }
		public Shader Shader { get; set; }
		public ColorFilter ColorFilter { get; set; }
		public Xfermode Xfermode { get; set; }
		public bool UnderlineText { get; set; }
		public float LetterSpacing { get; set; }
		public float TextSkewX { get; set; }
		public Xfermode SetXfermode (Xfermode xfermode) { Xfermode = xfermode; return xfermode; }
		public ColorFilter SetColorFilter (ColorFilter filter) { ColorFilter = filter; return filter; }
		public void SetStyle (Style value) { style = value; }
		Style style;
		public Typeface SetTypeface (Typeface tf) { Typeface = tf; return tf; }
		/// <summary>
		/// The shadow is ignored in this stub, where Android's Paint stores it and draws it under
		/// text and shapes.
		/// </summary>
		public void SetShadowLayer (float radius, float dx, float dy, Color color) { }
		public void SetARGB (int a, int r, int g, int b) { Color = Color.Argb (a, r, g, b); }
		/// <summary>
		/// Width is guessed as 0.55 × TextSize per character, for example 10 characters at size 14
		/// give 77; Android measures the real glyph advances of the typeface.
		/// </summary>
		public float MeasureText (string text) { return (text?.Length ?? 0) * TextSize * 0.55f; }
	}

	public class Rect : Java.Lang.Object
	{
		public int Left, Top, Right, Bottom;
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) { Set (left, top, right, bottom); }
		public Rect (Rect r) { Set (r.Left, r.Top, r.Right, r.Bottom); }
		public void Set (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public int Width () { return Right - Left; }
		public int Height () { return Bottom - Top; }
		public int CenterX () { return (Left + Right) / 2; }
		public int CenterY () { return (Top + Bottom) / 2; }
		public bool Contains (int x, int y) { return x >= Left && x < Right && y >= Top && y < Bottom; }
		public void Inset (int dx, int dy) { Left += dx; Right -= dx; Top += dy; Bottom -= dy; }
		public bool IsEmpty => Left >= Right || Top >= Bottom;
	}

	public class RectF : Java.Lang.Object
	{
		public float Left, Top, Right, Bottom;
		public RectF () { }
		public RectF (float left, float top, float right, float bottom) { Set (left, top, right, bottom); }
		public RectF (Rect r) { Set (r.Left, r.Top, r.Right, r.Bottom); }
		public void Set (float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public float Width () { return Right - Left; }
		public float Height () { return Bottom - Top; }
		public float CenterX () { return (Left + Right) / 2; }
		public float CenterY () { return (Top + Bottom) / 2; }
		public void Inset (float dx, float dy) { Left += dx; Right -= dx; Top += dy; Bottom -= dy; }
	}

	public class Point : Java.Lang.Object
	{
		public int X, Y;
		public Point () { }
		public Point (int x, int y) { X = x; Y = y; }
	}

	public class PointF : Java.Lang.Object
	{
		public float X, Y;
		public PointF () { }
		public PointF (float x, float y) { X = x; Y = y; }
	}

	public class Path : Java.Lang.Object
	{
		public enum Direction { Cw, Ccw }
		public void Close () { }
		public void Reset () { }
		public void AddRoundRect (RectF rect, float rx, float ry, Direction dir) { }
		public void AddRoundRect (RectF rect, float [] radii, Direction dir) { }
	}

	public class Matrix : Java.Lang.Object
	{
	}

	/// <summary>
	/// Every drawing and clipping call here does nothing, and ClipRect always returns true; an
	/// Android Canvas draws into its bitmap or view.
	/// </summary>
	public class Canvas : Java.Lang.Object
	{
		public Canvas () { }
		public Canvas (Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }
		public int Width { get; }
		public int Height { get; }
		public int Save () { return 1; }
		public void Restore () { }
		public int SaveLayer (RectF bounds, Paint paint) { return 1; }
		public int SaveLayer (float left, float top, float right, float bottom, Paint paint) { return 1; }
		public void Translate (float dx, float dy) { }
		public bool ClipRect (Rect rect) { return true; }
		public bool ClipRect (RectF rect) { return true; }
		public bool ClipRect (float left, float top, float right, float bottom) { return true; }
		public void DrawColor (Color color) { }
		public void DrawColor (Color color, PorterDuff.Mode mode) { }
		public void DrawRect (Rect rect, Paint paint) { }
		public void DrawRect (RectF rect, Paint paint) { }
		public void DrawRect (float left, float top, float right, float bottom, Paint paint) { }
		public void DrawRoundRect (RectF rect, float rx, float ry, Paint paint) { }
		public void DrawRoundRect (float left, float top, float right, float bottom, float rx, float ry, Paint paint) { }
		public void DrawCircle (float cx, float cy, float radius, Paint paint) { }
		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint) { }
		public void DrawBitmap (Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
		public void DrawBitmap (Bitmap bitmap, Rect src, RectF dst, Paint paint) { }
		public void DrawBitmap (Bitmap bitmap, Matrix matrix, Paint paint) { }
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		public enum Config { Argb8888, Rgb565, Alpha8, Argb4444 }
		public enum CompressFormat { Png, Jpeg, Webp }

		readonly int [] pixels;
		Bitmap (int width, int height) { Width = width; Height = height; pixels = new int [Math.Max (0, width * height)]; }
		public int Width { get; }
		public int Height { get; }
		public bool IsRecycled { get; private set; }
		public Config GetConfig () { return Config.Argb8888; }
		public static Bitmap CreateBitmap (int width, int height, Config config) { return new Bitmap (width, height); }
		public static Bitmap CreateBitmap (Bitmap source) { return new Bitmap (source.Width, source.Height); }
		/// <summary>
		/// These overloads return a blank bitmap of the requested size and ignore the source's
		/// pixels, position, matrix and filter; Android copies the pixels from the source.
		/// </summary>
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height) { return new Bitmap (width, height); }
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) { return new Bitmap (width, height); }
		public void SetPixels (int [] src, int offset, int stride, int x, int y, int width, int height)
		{
			for (int row = 0; row < height; row++)
				Array.Copy (src, offset + row * stride, pixels, (y + row) * Width + x, width);
		}
		public void GetPixels (int [] dst, int offset, int stride, int x, int y, int width, int height)
		{
			for (int row = 0; row < height; row++)
				Array.Copy (pixels, (y + row) * Width + x, dst, offset + row * stride, width);
		}
		/// The bytes of the file a bitmap was decoded from: the stand-in draws no pixels, so a
		/// decoded picture is compressed back to the bytes it came from.
		internal byte [] Encoded;
		/// <summary>
		/// Format and quality are ignored, and a bitmap that was not decoded from a stream writes
		/// nothing yet still returns true; Android encodes the pixels.
		/// </summary>
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream) { if (Encoded != null) stream.Write (Encoded, 0, Encoded.Length); return true; }
		public Bitmap Copy (Config config, bool isMutable) { var b = new Bitmap (Width, Height); Array.Copy (pixels, b.pixels, pixels.Length); return b; }
		/// <summary>
		/// Only the flag is set, so the pixels can still be read afterwards; on Android, a recycled
		/// bitmap's pixels can no longer be used.
		/// </summary>
		public void Recycle () { IsRecycled = true; }
	}

	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds;
			public int InSampleSize;
			public int OutWidth;
			public int OutHeight;
		}

		/// <summary>
		/// Every decode gives a blank 1×1 bitmap whatever the data; Android gives a bitmap of the
		/// image's real size, or null when the data cannot be decoded.
		/// </summary>
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) { return Bitmap.CreateBitmap (1, 1, Bitmap.Config.Argb8888); }
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id, Options opts) { return Bitmap.CreateBitmap (1, 1, Bitmap.Config.Argb8888); }
		public static Bitmap DecodeByteArray (byte [] data, int offset, int length) { return Bitmap.CreateBitmap (1, 1, Bitmap.Config.Argb8888); }
		public static Bitmap DecodeByteArray (byte [] data, int offset, int length, Options opts) { return Bitmap.CreateBitmap (1, 1, Bitmap.Config.Argb8888); }
		public static Bitmap DecodeStream (System.IO.Stream stream)
		{
			var bitmap = Bitmap.CreateBitmap (1, 1, Bitmap.Config.Argb8888);
			using (var bytes = new System.IO.MemoryStream ()) {
				stream.CopyTo (bytes);
				bitmap.Encoded = bytes.ToArray ();
			}
			return bitmap;
		}
		public static Bitmap DecodeStream (System.IO.Stream stream, Rect outPadding, Options opts) { if (opts != null) { opts.OutWidth = 1; opts.OutHeight = 1; } return opts != null && opts.InJustDecodeBounds ? null : DecodeStream (stream); }
		public static System.Threading.Tasks.Task<Bitmap> DecodeStreamAsync (System.IO.Stream stream, Rect outPadding, Options opts) { return System.Threading.Tasks.Task.FromResult (DecodeStream (stream, outPadding, opts)); }
		/// <summary>
		/// Any existing file gives a 1×1 bitmap even when it is not an image, whereas Android
		/// returns null when the file cannot be decoded.
		/// </summary>
		public static Bitmap DecodeFile (string pathName) { return System.IO.File.Exists (pathName) ? Bitmap.CreateBitmap (1, 1, Bitmap.Config.Argb8888) : null; }
		public static Bitmap DecodeFile (string pathName, Options opts) { return DecodeFile (pathName); }
	}

	public class Shader : Java.Lang.Object
	{
		public enum TileMode { Clamp, Repeat, Mirror }
	}

	public class LinearGradient : Shader
	{
		public LinearGradient (float x0, float y0, float x1, float y1, int [] colors, float [] positions, TileMode tile) { }
		public LinearGradient (float x0, float y0, float x1, float y1, Color color0, Color color1, TileMode tile) { }
	}

	public class BitmapShader : Shader
	{
		public BitmapShader (Bitmap bitmap, TileMode tileX, TileMode tileY) { }
	}

	public class ColorFilter : Java.Lang.Object { }

	public class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter (Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
		public Color Color { get; }
		public PorterDuff.Mode Mode { get; }
	}

	public class BlendModeColorFilter : ColorFilter
	{
		public BlendModeColorFilter (Color color, BlendMode mode) { Color = color; Mode = mode; }
		public Color Color { get; }
		public BlendMode Mode { get; }
	}

	public enum BlendMode { Clear, Src, Dst, SrcOver, DstOver, SrcIn, DstIn, SrcOut, DstOut, SrcAtop, DstAtop, Xor, Plus, Modulate, Screen, Overlay, Darken, Lighten, Multiply }

	public class PorterDuff : Java.Lang.Object
	{
		public enum Mode { Clear, Src, Dst, SrcOver, DstOver, SrcIn, DstIn, SrcOut, DstOut, SrcAtop, DstAtop, Xor, Darken, Lighten, Multiply, Screen, Add, Overlay }
	}

	public class Xfermode : Java.Lang.Object { }

	public class PorterDuffXfermode : Xfermode
	{
		public PorterDuffXfermode (PorterDuff.Mode mode) { }
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		public interface ICallback : IJavaObject { }

		protected Drawable () { }
		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Rect Bounds { get; set; } = new Rect ();
		public virtual int IntrinsicWidth => -1;
		public virtual int IntrinsicHeight => -1;
		public virtual int Opacity => -3;
		public int Alpha { get => alpha; set => SetAlpha (value); }
		int alpha = 255;
		public ColorFilter ColorFilter { get; private set; }
		/// <summary>
		/// Always true in this stub; Android tracks the value passed to SetVisible.
		/// </summary>
		public bool IsVisible => true;
		public void SetBounds (int left, int top, int right, int bottom) { Bounds = new Rect (left, top, right, bottom); OnBoundsChange (Bounds); }
		public void SetBounds (Rect bounds) { Bounds = bounds; OnBoundsChange (bounds); }
		protected virtual void OnBoundsChange (Rect bounds) { }
		public abstract void Draw (Canvas canvas);
		public virtual void SetAlpha (int alpha) { this.alpha = alpha; }
		public virtual void SetColorFilter (ColorFilter colorFilter) { ColorFilter = colorFilter; }
		public virtual void SetColorFilter (Color color, PorterDuff.Mode mode) { ColorFilter = new PorterDuffColorFilter (color, mode); }
		public void ClearColorFilter () { ColorFilter = null; }
		/// <summary>
		/// Tints are ignored in this stub, where Android tints the drawn result.
		/// </summary>
		public virtual void SetTint (int tintColor) { }
		public virtual void SetTintList (Android.Content.Res.ColorStateList tint) { }
		public Drawable Mutate () { return this; }
		public virtual void InvalidateSelf () { }
		public Drawable Current => this;
		public class ConstantState : Java.Lang.Object
		{
			readonly Drawable drawable;
			internal ConstantState (Drawable drawable) { this.drawable = drawable; }
		}
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable () { }
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; set; }
		public override void Draw (Canvas canvas) { }
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Bitmap bitmap) { Bitmap = bitmap; }
		public BitmapDrawable (Android.Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
		public Shader.TileMode TileModeX { get; set; }
		public Shader.TileMode TileModeY { get; set; }
		public override int IntrinsicWidth => Bitmap?.Width ?? -1;
		public override int IntrinsicHeight => Bitmap?.Height ?? -1;
		public override void Draw (Canvas canvas) { }
	}

	public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }

	public class GradientDrawable : Drawable
	{
		public enum Orientation { TopBottom, TrBl, RightLeft, BrTl, BottomTop, BlTr, LeftRight, TlBr }
		public GradientDrawable () { }
		public GradientDrawable (Orientation orientation, int [] colors) { }
		public ShapeType Shape { get; private set; }
		public float CornerRadius { get; private set; }
		public void SetShape (ShapeType shape) { Shape = shape; }
		/// <summary>
		/// Colours, corner radii and strokes are all ignored, so CornerRadius stays 0; Android's
		/// GradientDrawable stores them and draws with them.
		/// </summary>
		public void SetColor (int argb) { }
		public void SetColor (Android.Content.Res.ColorStateList colors) { }
		public void SetCornerRadii (float [] radii) { }
		public void SetStroke (int width, Color color) { }
		public void SetStroke (int width, Color color, float dashWidth, float dashGap) { }
		public void SetStroke (int width, Android.Content.Res.ColorStateList colors) { }
		public override void Draw (Canvas canvas) { }
	}

	public class LayerDrawable : Drawable
	{
		public LayerDrawable (Drawable [] layers) { }
		public override void Draw (Canvas canvas) { }
	}

	public class TransitionDrawable : LayerDrawable
	{
		public TransitionDrawable (Drawable [] layers) : base (layers) { }
	}
}
