// Stands in for Android.Animation and Android.Views.Animations: an animator or animation jumps to
// its end value and reports start, update and end on the UI loop, so that end handlers run.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

namespace Android.Animation
{
	public interface ITimeInterpolator : IJavaObject { float GetInterpolation (float input); }
	public interface ITypeEvaluator : IJavaObject { Java.Lang.Object Evaluate (float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue); }

	public abstract class Animator : Java.Lang.Object
	{
		public interface IAnimatorListener : IJavaObject
		{
			void OnAnimationStart (Animator animation);
			void OnAnimationEnd (Animator animation);
			void OnAnimationCancel (Animator animation);
			void OnAnimationRepeat (Animator animation);
		}

		readonly List<IAnimatorListener> listeners = new List<IAnimatorListener> ();
		bool running;

		public event EventHandler AnimationStart;
		public event EventHandler AnimationEnd;
		public event EventHandler AnimationCancel;
		public event EventHandler AnimationRepeat;

		public virtual long Duration { get; set; } = 300;
		public bool IsRunning => running;
		public virtual Animator SetDuration (long duration) { Duration = duration; return this; }
		/// <summary>
		/// The interpolator is ignored here, unlike Android, where it shapes the progress over
		/// time; since the fraction goes straight to 1, easing never shows.
		/// </summary>
		public virtual void SetInterpolator (ITimeInterpolator value) { }
		public virtual void SetTarget (Java.Lang.Object target) { }

		public virtual void Start ()
		{
			running = true;
			foreach (var l in listeners.ToArray ()) l.OnAnimationStart (this);
			AnimationStart?.Invoke (this, EventArgs.Empty);
			Host.Device.Post (Finish);
		}

		void Finish ()
		{
			if (!running)
				return;
			Apply ();
			running = false;
			foreach (var l in listeners.ToArray ()) l.OnAnimationEnd (this);
			AnimationEnd?.Invoke (this, EventArgs.Empty);
		}

		/// Sets the final values; run just before the end is reported.
		internal virtual void Apply () { }

		public virtual void Cancel ()
		{
			if (!running)
				return;
			running = false;
			foreach (var l in listeners.ToArray ()) l.OnAnimationCancel (this);
			AnimationCancel?.Invoke (this, EventArgs.Empty);
			foreach (var l in listeners.ToArray ()) l.OnAnimationEnd (this);
			AnimationEnd?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>
		/// An animator that was never started does nothing here, unlike Android, whose End on an
		/// idle animator starts it, jumps to the final value and reports start and end.
		/// </summary>
		public virtual void End () { Finish (); }
	}

	public class ValueAnimator : Animator
	{
		public interface IAnimatorUpdateListener : IJavaObject { void OnAnimationUpdate (ValueAnimator animation); }

		public class AnimatorUpdateEventArgs : EventArgs
		{
			public AnimatorUpdateEventArgs (ValueAnimator animation) { Animation = animation; }
			public ValueAnimator Animation { get; }
		}

		readonly List<IAnimatorUpdateListener> updateListeners = new List<IAnimatorUpdateListener> ();
		protected Java.Lang.Object [] values = new Java.Lang.Object [0];
		ITypeEvaluator evaluator;

		public event EventHandler<AnimatorUpdateEventArgs> Update;

		public const int Infinite = -1;
		/// <summary>
		/// RepeatCount and RepeatMode are only stored: even with Infinite the animator ends after
		/// one jump, whereas Android repeats until it is cancelled.
		/// </summary>
		public int RepeatCount { get; set; }
		public ValueAnimatorRepeatMode RepeatMode { get; set; }
		public float AnimatedFraction { get; private set; }
		public Java.Lang.Object AnimatedValue => values.Length == 0 ? null : evaluator != null && values.Length > 1 ? evaluator.Evaluate (AnimatedFraction, values [0], values [values.Length - 1]) : values [values.Length - 1];

		public static ValueAnimator OfInt (params int [] values) { var a = new ValueAnimator (); a.SetIntValues (values); return a; }
		public static ValueAnimator OfFloat (params float [] values) { var a = new ValueAnimator (); a.SetFloatValues (values); return a; }
		public static ValueAnimator OfObject (ITypeEvaluator evaluator, params Java.Lang.Object [] values) { var a = new ValueAnimator (); a.evaluator = evaluator; a.values = values; return a; }
		/// <summary>
		/// No ArgbEvaluator is set, unlike Android's OfArgb, which sets one; since the fraction is
		/// always 1, AnimatedValue is still the last color.
		/// </summary>
		public static ValueAnimator OfArgb (params int [] values) { var a = new ValueAnimator (); a.SetIntValues (values); return a; }
		public void SetIntValues (params int [] v) { values = Array.ConvertAll (v, x => (Java.Lang.Object) new Java.Lang.Integer (x)); }
		public virtual void SetFloatValues (params float [] v) { values = Array.ConvertAll (v, x => (Java.Lang.Object) new Java.Lang.Float (x)); }
		public void SetObjectValues (params Java.Lang.Object [] v) { values = v; }
		public void SetEvaluator (ITypeEvaluator value) { evaluator = value; }
		public new ValueAnimator SetDuration (long duration) { Duration = duration; return this; }
		public void AddUpdateListener (IAnimatorUpdateListener listener) { updateListeners.Add (listener); }
		/// <summary>
		/// The values array itself is turned around, so a later Start also runs toward the old
		/// first value; Android's Reverse plays backwards without changing the values.
		/// </summary>
		public void Reverse () { Array.Reverse (values); Start (); }

		internal override void Apply ()
		{
			AnimatedFraction = 1;
			ApplyValue ();
			foreach (var l in updateListeners.ToArray ()) l.OnAnimationUpdate (this);
			Update?.Invoke (this, new AnimatorUpdateEventArgs (this));
		}

		internal virtual void ApplyValue () { }
	}

	public enum ValueAnimatorRepeatMode { Restart = 1, Reverse = 2 }

	public sealed class ObjectAnimator : ValueAnimator
	{
		Java.Lang.Object target;
		string property;

		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float [] values) { var a = new ObjectAnimator { target = target, property = propertyName }; a.SetFloatValues (values); return a; }
		public static ObjectAnimator OfInt (Java.Lang.Object target, string propertyName, params int [] values) { var a = new ObjectAnimator { target = target, property = propertyName }; a.SetIntValues (values); return a; }
		public static ObjectAnimator OfObject (Java.Lang.Object target, string propertyName, ITypeEvaluator evaluator, params Java.Lang.Object [] values) { var a = new ObjectAnimator { target = target, property = propertyName }; a.SetEvaluator (evaluator); a.SetObjectValues (values); return a; }
		public static ObjectAnimator OfArgb (Java.Lang.Object target, string propertyName, params int [] values) { return OfInt (target, propertyName, values); }
		public override void SetTarget (Java.Lang.Object value) { target = value; }
		public new ObjectAnimator SetDuration (long duration) { Duration = duration; return this; }

		internal override void ApplyValue ()
		{
			if (!(target is View view) || !(AnimatedValue is Java.Lang.Number n))
				return;
			float v = (float) n.DoubleValue ();
			// Only these six names on a View target are applied; any other name or target is left
			// unchanged, while Android calls the setter named by the property.
			switch (property) {
			case "alpha": view.Alpha = v; break;
			case "translationX": view.TranslationX = v; break;
			case "translationY": view.TranslationY = v; break;
			case "scaleX": view.ScaleX = v; break;
			case "scaleY": view.ScaleY = v; break;
			case "rotation": view.Rotation = v; break;
			}
		}
	}

	public sealed class AnimatorSet : Animator
	{
		readonly List<Animator> children = new List<Animator> ();
		public void PlayTogether (params Animator [] items) { children.AddRange (items); }
		public void PlayTogether (ICollection<Animator> items) { children.AddRange (items); }
		public Builder Play (Animator anim) { children.Add (anim); return new Builder (this); }
		public new AnimatorSet SetDuration (long duration) { Duration = duration; return this; }
		public override void Start () { foreach (var c in children) c.Start (); base.Start (); }

		public sealed class Builder : Java.Lang.Object
		{
			readonly AnimatorSet set;
			internal Builder (AnimatorSet set) { this.set = set; }
			public Builder With (Animator anim) { set.children.Add (anim); return this; }
			/// <summary>
			/// Before and After only add the animator, so every child starts together on Start, and
			/// After with a delay ignores it; Android orders them and waits for the delay.
			/// </summary>
			public Builder Before (Animator anim) { set.children.Add (anim); return this; }
			public Builder After (Animator anim) { set.children.Add (anim); return this; }
			public Builder After (long delay) { return this; }
		}
	}

	public class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator
	{
		public Java.Lang.Object Evaluate (float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue)
		{
			int s = ((Java.Lang.Number) startValue).IntValue (), e = ((Java.Lang.Number) endValue).IntValue ();
			int Mix (int shift) { int a = (s >> shift) & 255, b = (e >> shift) & 255; return (int) (a + (b - a) * fraction) << shift; }
			return new Java.Lang.Integer (Mix (24) | Mix (16) | Mix (8) | Mix (0));
		}
	}

	public enum LayoutTransitionType { ChangeAppearing = 0, ChangeDisappearing = 1, Appearing = 2, Disappearing = 3, Changing = 4 }

	public class LayoutTransition : Java.Lang.Object
	{
		/// <summary>
		/// These calls do nothing, so layout changes happen at once with no transition, unlike
		/// Android's animated changes.
		/// </summary>
		public void EnableTransitionType (LayoutTransitionType transitionType) { }
		public void SetDuration (long duration) { }
		public void SetDuration (LayoutTransitionType transitionType, long duration) { }
		public void SetStartDelay (LayoutTransitionType transitionType, long delay) { }
	}
}

namespace Android.Views.Animations
{
	public interface IInterpolator : Android.Animation.ITimeInterpolator { }

	public abstract class BaseInterpolator : Java.Lang.Object, IInterpolator
	{
		public virtual float GetInterpolation (float input) { return input; }
	}

	public class AccelerateInterpolator : BaseInterpolator { public AccelerateInterpolator () { } public AccelerateInterpolator (float factor) { } }
	public class DecelerateInterpolator : BaseInterpolator { public DecelerateInterpolator () { } public DecelerateInterpolator (float factor) { } }
	public class OvershootInterpolator : BaseInterpolator { public OvershootInterpolator () { } public OvershootInterpolator (float tension) { } }

	public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }
	public enum RepeatMode { Restart = 1, Reverse = 2 }

	public abstract class Animation : Java.Lang.Object
	{
		public interface IAnimationListener : IJavaObject
		{
			void OnAnimationStart (Animation animation);
			void OnAnimationEnd (Animation animation);
			void OnAnimationRepeat (Animation animation);
		}

		public class AnimationStartEventArgs : EventArgs { public AnimationStartEventArgs (Animation animation) { Animation = animation; } public Animation Animation { get; } }
		public class AnimationEndEventArgs : EventArgs { public AnimationEndEventArgs (Animation animation) { Animation = animation; } public Animation Animation { get; } }
		public class AnimationRepeatEventArgs : EventArgs { public AnimationRepeatEventArgs (Animation animation) { Animation = animation; } public Animation Animation { get; } }

		public const int Infinite = -1;
		public event EventHandler<AnimationStartEventArgs> AnimationStart;
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;
		public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;

		public long Duration { get; set; }
		public long StartOffset { get; set; }
		public bool FillAfter { get; set; }
		public int RepeatCount { get; set; }
		public RepeatMode RepeatMode { get; set; }
		public bool HasStarted { get; private set; }
		public bool HasEnded { get; private set; }
		/// <summary>
		/// No end is reported here; Android's Cancel on a started, unfinished animation raises its
		/// end.
		/// </summary>
		public void Cancel () { HasEnded = true; }
		public void Reset () { HasStarted = HasEnded = false; }
		public void Start () { }
		public void SetInterpolator (Android.Content.Context context, int resID) { }

		internal void RunOn (View view)
		{
			HasStarted = true;
			AnimationStart?.Invoke (this, new AnimationStartEventArgs (this));
			if (RepeatCount == Infinite)
				return;
			Host.Device.Post (() => {
				if (HasEnded)
					return;
				HasEnded = true;
				AnimationEnd?.Invoke (this, new AnimationEndEventArgs (this));
			});
		}
	}

	public class AlphaAnimation : Animation
	{
		public AlphaAnimation (float fromAlpha, float toAlpha) { }
	}

	public class ScaleAnimation : Animation
	{
		public ScaleAnimation (float fromX, float toX, float fromY, float toY) { }
		public ScaleAnimation (float fromX, float toX, float fromY, float toY, float pivotX, float pivotY) { }
		public ScaleAnimation (float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}

	public class TranslateAnimation : Animation
	{
		public TranslateAnimation (float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
		public TranslateAnimation (Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue) { }
	}

	public class RotateAnimation : Animation
	{
		public RotateAnimation (float fromDegrees, float toDegrees) { }
		public RotateAnimation (float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}

	public class AnimationSet : Animation
	{
		public AnimationSet (bool shareInterpolator) { }
	}

	public class PlainAnimation : Animation { }

	public static class AnimationUtils
	{
		/// <summary>
		/// The id is ignored and an empty animation is returned, where Android inflates the
		/// animation from the resource.
		/// </summary>
		public static Animation LoadAnimation (Android.Content.Context context, int id) { return new PlainAnimation (); }
	}
}
