// Stands in for Java.Lang (Object, Throwable, Exception, String, boxed numbers, ICharSequence,
// Runnable...) of Mono.Android. Java.Lang.Object is the base of every stand-in peer; its Handle is
// a key into the JNIEnv table so that the bindings' GetObject calls find the managed object.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IJavaPeerable
	{
		IntPtr handle;

		public Object () { handle = JNIEnv.Register (this); }

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			this.handle = handle == IntPtr.Zero ? JNIEnv.Register (this) : handle;
		}

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => null;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType ();
		public Class Class => new Class (GetType ());

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value != IntPtr.Zero)
				handle = value;
		}

		/// <summary>
		/// This stub only finds objects registered in JNIEnv and gives null for any other handle,
		/// whereas Xamarin.Android creates a new managed peer for a handle it has not seen.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return JNIEnv.Lookup (handle) as T;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return JNIEnv.Lookup (handle) as T;
		}

		public virtual void Dispose () { Dispose (true); }
		protected virtual void Dispose (bool disposing) { }

		public static implicit operator Object (string value) { return value == null ? null : new String (value); }
		public static implicit operator Object (int value) { return new Integer (value); }
		public static implicit operator Object (bool value) { return new Boolean (value); }
		public static implicit operator Object (long value) { return new Long (value); }
		public static implicit operator Object (double value) { return new Double (value); }
		public static explicit operator string (Object value) { return value?.ToString (); }
		public static explicit operator Object (Throwable value) { return value == null ? null : new Object (value.Handle, JniHandleOwnership.DoNotTransfer); }
		public static explicit operator int (Object value) { return ((Integer) value).IntValue (); }
		public static explicit operator long (Object value) { return ((Number) value).LongValue (); }
		public static explicit operator bool (Object value) { return ((Boolean) value).BooleanValue (); }
	}

	public interface ICharSequence : IJavaObject, System.Collections.Generic.IEnumerable<char>
	{
		char CharAt (int index);
		int Length ();
		ICharSequence SubSequenceFormatted (int start, int end);
		string ToString ();
	}

	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	public interface IComparable : IJavaObject { int CompareTo (Object o); }

	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value ?? ""; }
		public char CharAt (int index) { return value [index]; }
		public int Length () { return value.Length; }
		public ICharSequence SubSequenceFormatted (int start, int end) { return new String (value.Substring (start, end - start)); }
		public override string ToString () { return value; }
		public override bool Equals (object obj) { return obj is String s && s.value == value; }
		public override int GetHashCode () { return value.GetHashCode (); }
		public System.Collections.Generic.IEnumerator<char> GetEnumerator () { return value.GetEnumerator (); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return value.GetEnumerator (); }
		public static implicit operator String (string value) { return value == null ? null : new String (value); }
	}

	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		IntPtr handle;
		public Throwable () { handle = JNIEnv.Register (this); }
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) { if (value != IntPtr.Zero) handle = value; }
		public Throwable (string message) : base (message) { handle = JNIEnv.Register (this); }
		public Throwable (string message, System.Exception cause) : base (message, cause) { handle = JNIEnv.Register (this); }
		public Throwable (IntPtr handle, JniHandleOwnership transfer) { this.handle = handle == IntPtr.Zero ? JNIEnv.Register (this) : handle; }
		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => null;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType ();
		public Class Class => new Class (GetType ());
		public void Dispose () { }
		/// <summary>
		/// Wraps a non-Java exception in a plain Throwable carrying its message and cause, where
		/// Xamarin.Android wraps it in a JavaProxyThrowable.
		/// </summary>
		public static Throwable FromException (System.Exception e) { return e as Throwable ?? new Throwable (e.Message, e); }
	}

	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, System.Exception cause) : base (message, cause) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public class NoSuchMethodException : Exception
	{
		public NoSuchMethodException (string message) : base (message) { }
	}

	public class SecurityException : RuntimeException
	{
		public SecurityException () { }
		public SecurityException (string message) : base (message) { }
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException () { }
		public IllegalStateException (string message) : base (message) { }
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException () { }
		public IllegalArgumentException (string message) : base (message) { }
	}

	public class ClassLoader : Object
	{
		/// <summary>
		/// Every name throws ClassNotFoundException here, whereas a real class loader loads the
		/// classes it can find.
		/// </summary>
		public Class LoadClass (string name) { throw new ClassNotFoundException (name); }
	}

	public class ClassNotFoundException : Exception
	{
		public ClassNotFoundException (string message) : base (message) { }
	}

	public sealed class Class : Object
	{
		/// <summary>
		/// Every method and field lookup fails here, even for members that exist; Java reports a
		/// missing field with NoSuchFieldException rather than NoSuchMethodException.
		/// </summary>
		public Java.Lang.Reflect.Method GetMethod (string name, params Class [] parameterTypes) { throw new NoSuchMethodException (name); }
		public Java.Lang.Reflect.Field GetField (string name) { throw new NoSuchMethodException (name); }
		readonly Type type;
		public Class (Type type) { this.type = type; }
		public string Name => type.FullName;
		public string SimpleName => type.Name;
		public static Class FromType (Type type) { return new Class (type); }
		/// <summary>
		/// The name is resolved as a .NET type name, and a name that is not found gives the class
		/// of Java.Lang.Object, whereas Java's forName throws ClassNotFoundException.
		/// </summary>
		public static Class ForName (string name) { return new Class (Type.GetType (name) ?? typeof (Object)); }
		public override string ToString () { return "class " + Name; }
	}

	public sealed class Integer : Number
	{
		readonly int value;
		public Integer (int value) { this.value = value; }
		public const int MaxValue = int.MaxValue;
		public const int MinValue = int.MinValue;
		public override int IntValue () { return value; }
		public override long LongValue () { return value; }
		public override double DoubleValue () { return value; }
		public static Integer ValueOf (int value) { return new Integer (value); }
		public override string ToString () { return value.ToString (); }
		public override bool Equals (object obj) { return obj is Integer i && i.value == value; }
		public override int GetHashCode () { return value; }
	}

	public sealed class Long : Number
	{
		readonly long value;
		public Long (long value) { this.value = value; }
		public override int IntValue () { return (int) value; }
		public override long LongValue () { return value; }
		public override double DoubleValue () { return value; }
		/// <summary>
		/// With no Equals override, two Longs holding the same value are not equal here, unlike
		/// Java's Long.equals.
		/// </summary>
		public override string ToString () { return value.ToString (); }
	}

	public sealed class Double : Number
	{
		readonly double value;
		public Double (double value) { this.value = value; }
		public override int IntValue () { return (int) value; }
		public override long LongValue () { return (long) value; }
		public override double DoubleValue () { return value; }
		/// <summary>
		/// A whole value prints without a fraction, so 1.0 gives "1", where Java's Double.toString
		/// gives "1.0".
		/// </summary>
		public override string ToString () { return value.ToString (System.Globalization.CultureInfo.InvariantCulture); }
	}

	public sealed class Float : Number
	{
		readonly float value;
		public Float (float value) { this.value = value; }
		public override int IntValue () { return (int) value; }
		public override long LongValue () { return (long) value; }
		public override double DoubleValue () { return value; }
		public override string ToString () { return value.ToString (System.Globalization.CultureInfo.InvariantCulture); }
	}

	public abstract class Number : Object
	{
		public abstract int IntValue ();
		public abstract long LongValue ();
		public abstract double DoubleValue ();
	}

	public sealed class Boolean : Object
	{
		readonly bool value;
		public Boolean (bool value) { this.value = value; }
		public static readonly Boolean True = new Boolean (true);
		public static readonly Boolean False = new Boolean (false);
		public bool BooleanValue () { return value; }
		public static Boolean ValueOf (bool value) { return value ? True : False; }
		public override string ToString () { return value ? "true" : "false"; }
		public override bool Equals (object obj) { return obj is Boolean b && b.value == value; }
		public override int GetHashCode () { return value ? 1 : 0; }
	}

	public class Runtime : Object
	{
		static readonly Runtime runtime = new Runtime ();
		public static Runtime GetRuntime () { return runtime; }
		/// <summary>
		/// Always throws in this stub, whereas Java's Runtime.exec starts a process.
		/// </summary>
		public Process Exec (string command) { throw new Java.IO.IOException ("no shell on the device stand-in: " + command); }
		public Process Exec (string [] command) { throw new Java.IO.IOException ("no shell on the device stand-in"); }
	}

	public abstract class Process : Object
	{
		public abstract System.IO.Stream InputStream { get; }
	}

	public class Thread : Object, IRunnable
	{
		readonly Action action;
		public Thread (Action action) { this.action = action; }
		public Thread (IRunnable runnable) { action = runnable.Run; }
		public void Start () { new System.Threading.Thread (() => action ()) { IsBackground = true }.Start (); }
		public virtual void Run () { action (); }
	}
}

namespace Java.IO
{
	public class IOException : Java.Lang.Exception
	{
		public IOException () { }
		public IOException (string message) : base (message) { }
	}

	public interface ISerializable : Android.Runtime.IJavaObject { }
	public interface ICloseable : Android.Runtime.IJavaObject { void Close (); }
}

namespace Java.Lang
{
	public abstract class Enum : Object, IComparable
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Every pair compares as equal here, whereas Java's Enum.compareTo orders constants by
		/// ordinal.
		/// </summary>
		public int CompareTo (Object o) { return 0; }
	}
}

namespace Org.Json
{
	/// A JSON object kept as Newtonsoft-free text: name/value pairs.
	public class JSONObject : Java.Lang.Object
	{
		readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object> ();
		public JSONObject () { }
		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Nothing reads the stored pairs: with no ToString override the object prints as its .NET
		/// type name, not the JSON text Android's JSONObject gives.
		/// </summary>
		public JSONObject Put (string name, string value) { values [name] = value; return this; }
	}
}
