// Stands in for Android.Runtime's JNI surface (JNIEnv, Register, JniHandleOwnership...) that the
// generated Java bindings (004, 005, 043) call. There is no Java VM here: a handle is a key into a
// table of managed objects, method and field IDs are plain numbers that remember the member's name,
// and a call into Java runs the code a stand-in registered for that member in JavaSide (the VK SDK's,
// stubs/Android/Bindings/VkSdkParts.cs), else returns the default value.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class PreserveAttribute : Attribute
	{
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public struct JValue
	{
		public IntPtr Handle;
		public JValue (IntPtr handle) { Handle = handle; }
		public JValue (int value) { Handle = (IntPtr) value; }
		public JValue (long value) { Handle = (IntPtr) value; }
		public JValue (double value) { Handle = (IntPtr) BitConverter.DoubleToInt64Bits (value); }
		public JValue (bool value) { Handle = value ? (IntPtr) 1 : IntPtr.Zero; }
		public JValue (IJavaObject value) { Handle = value == null ? IntPtr.Zero : value.Handle; }
	}

	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs (Java.Lang.Throwable exception) { Exception = exception; }
		public bool Handled { get; set; }
		public Java.Lang.Throwable Exception { get; }
	}

	public static class AndroidEnvironment
	{
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		internal static bool Raise (Exception e)
		{
			var handler = UnhandledExceptionRaiser;
			if (handler == null)
				return false;
			var args = new RaiseThrowableEventArgs (e as Java.Lang.Throwable ?? new Java.Lang.Throwable (e.Message, e) { Source = e.Source });
			handler (null, args);
			return args.Handled;
		}
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// The delegate comes back unchanged, without the wrapper that in Xamarin.Android passes
		/// exceptions to AndroidEnvironment.UnhandledExceptionRaiser.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) { return dlg; }
	}

	/// The handle table: every managed peer and every string handed out as a handle.
	public static class JNIEnv
	{
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
		static long next = 0x1000;
		static long nextId = 1;

		internal static IntPtr Register (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = (IntPtr) Interlocked.Increment (ref next);
			lock (objects)
				objects [handle] = value;
			return handle;
		}

		internal static object Lookup (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (objects)
				return objects.TryGetValue (handle, out var value) ? value : null;
		}

		static IntPtr NewId () { return (IntPtr) Interlocked.Increment (ref nextId); }

		/// What the Java side of a binding does, by "class.member" (e.g. "com/vk/api/sdk/VK.isLoggedIn"):
		/// the stand-in's code, given the object called (null when static) and the arguments (peers,
		/// strings, ints and bools).
		public static readonly Dictionary<string, Func<object, object [], object>> JavaSide = new Dictionary<string, Func<object, object [], object>> ();
		/// The name ("class" or "class.member") and signature of each class, method and field id.
		static readonly Dictionary<IntPtr, (string Name, string Signature)> ids = new Dictionary<IntPtr, (string, string)> ();

		static IntPtr NewId (string name, string signature = null)
		{
			var id = NewId ();
			lock (ids)
				ids [id] = (name, signature);
			return id;
		}

		static IntPtr MemberId (IntPtr kls, string name, string signature)
		{
			lock (ids)
				return NewId ((ids.TryGetValue (kls, out var c) ? c.Name : "") + "." + name, signature);
		}

		public static IntPtr FindClass (string classname) { return NewId (classname); }
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = NewId (classname);
			return cachedJniClassHandle;
		}
		/// <summary>
		/// FindClass(Type) and GetObjectClass return ids that have no recorded name, so member ids
		/// taken from them are named just ".member", without a class.
		/// </summary>
		public static IntPtr FindClass (Type type) { return NewId (); }
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) { return MemberId (kls, name, signature); }
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) { return MemberId (kls, name, signature); }
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) { return MemberId (kls, name, "()" + signature); }
		public static IntPtr GetObjectClass (IntPtr handle) { return NewId (); }
		public static string GetClassNameFromInstance (IntPtr handle) { return Lookup (handle)?.GetType ().FullName; }
		/// <summary>
		/// Always false here, whatever the handle and class, while JNI tests the object's Java
		/// class.
		/// </summary>
		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) { return false; }

		/// <summary>
		/// A global ref is the same handle, and deleting refs does nothing, so every registered
		/// object stays in the table for the life of the process.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle) { return handle; }
		public static void DeleteGlobalRef (IntPtr handle) { }
		public static void DeleteLocalRef (IntPtr handle) { }

		public static IntPtr NewString (string text) { return Register (text); }
		public static IntPtr NewString (Java.Lang.String text) { return Register (text?.ToString ()); }
		public static string GetString (IntPtr value, JniHandleOwnership transfer) { return Lookup (value)?.ToString (); }

		public static IntPtr ToLocalJniHandle (object value)
		{
			if (value is Java.Lang.Object o)
				return o.Handle;
			return Register (value);
		}

		public static IntPtr NewArray<T> (T [] array) { return Register (array); }
		public static IntPtr NewArray (Array array) { return Register (array); }
		/// <summary>
		/// These do no copying in either direction, while Xamarin.Android copies between the Java
		/// array and the managed one.
		/// </summary>
		public static void CopyArray<T> (T [] src, IntPtr dest) { }
		public static void CopyArray<T> (IntPtr src, T [] dest) { }
		public static void CopyArray (Array src, IntPtr dest) { }
		public static void CopyArray (IntPtr src, Array dest) { }
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) { return Lookup (array_ptr) as Array; }
		public static T [] GetArray<T> (IntPtr array_ptr) { return Lookup (array_ptr) as T []; }

		/// <summary>
		/// Every StartCreateInstance gives a zero handle and FinishCreateInstance does nothing, so
		/// a bound constructor makes no Java object, and JavaSide code called on that peer gets a
		/// null object.
		/// </summary>
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) { return IntPtr.Zero; }
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters) { return IntPtr.Zero; }
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue [] constructorParameters) { return IntPtr.Zero; }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters) { }
		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { return IntPtr.Zero; }
		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) { return IntPtr.Zero; }
		public static unsafe IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, JValue* constructorParameters) { return IntPtr.Zero; }
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, Java.Interop.JniArgumentValue* constructorParameters) { return IntPtr.Zero; }
		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, Java.Interop.JniArgumentValue* constructorParameters) { return IntPtr.Zero; }
		public static unsafe IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, Java.Interop.JniArgumentValue* constructorParameters) { return IntPtr.Zero; }
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, Java.Interop.JniArgumentValue* constructorParameters) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, Java.Interop.JniArgumentValue* constructorParameters) { }

		/// <summary>
		/// A static field read runs the JavaSide code under "class.field" instead of reading a
		/// value. Because GetStaticFieldID prefixed "()" to its signature, Call reads no arguments
		/// for it.
		/// </summary>
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) { return ToHandle (Call (IntPtr.Zero, jfieldID, (JValue []) null)); }

		/// Runs the registered Java side of a member: each raw argument read by the signature's
		/// parameter types (Z a bool, another primitive an int, else the object of the handle).
		static object Call (IntPtr jobject, IntPtr jmember, Func<int, long> raw)
		{
			(string Name, string Signature) member;
			Func<object, object [], object> code;
			lock (ids)
				if (!ids.TryGetValue (jmember, out member))
					return null;
			lock (JavaSide)
				if (!JavaSide.TryGetValue (member.Name, out code))
					return null;
			var args = new List<object> ();
			var signature = member.Signature ?? "()";
			for (var i = 1; signature [i] != ')'; i++) {
				var type = signature [i];
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				var value = raw (args.Count);
				args.Add (type == 'Z' ? value != 0 : type == 'L' || type == '[' ? Lookup ((IntPtr) value) : (object) (int) value);
			}
			return code (Lookup (jobject), args.ToArray ());
		}

		static object Call (IntPtr jobject, IntPtr jmember, JValue [] parms) { return Call (jobject, jmember, i => (long) parms [i].Handle); }
		static unsafe object Call (IntPtr jobject, IntPtr jmember, JValue* parms)
		{
			var values = new List<long> ();
			return Call (jobject, jmember, i => { while (values.Count <= i) values.Add ((long) parms [values.Count].Handle); return values [i]; });
		}
		static unsafe object Call (IntPtr jobject, IntPtr jmember, Java.Interop.JniArgumentValue* parms)
		{
			var values = new List<long> ();
			return Call (jobject, jmember, i => { while (values.Count <= i) values.Add (parms [values.Count].Raw); return values [i]; });
		}

		static IntPtr ToHandle (object value) { return value is Java.Lang.Object o ? o.Handle : Register (value); }
		/// <summary>
		/// Static field writes are dropped here, while JNI stores the value.
		/// </summary>
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) { }

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) { return ToHandle (Call (jobject, jmethod, (JValue []) null)); }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return ToHandle (Call (jobject, jmethod, (JValue []) null)); }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) { return ToHandle (Call (IntPtr.Zero, jmethod, (JValue []) null)); }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return ToHandle (Call (jobject, jmethod, parms)); }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return ToHandle (Call (jobject, jmethod, parms)); }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return ToHandle (Call (IntPtr.Zero, jmethod, parms)); }
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return ToHandle (Call (jobject, jmethod, parms)); }
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return ToHandle (Call (jobject, jmethod, parms)); }
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return ToHandle (Call (IntPtr.Zero, jmethod, parms)); }
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return ToHandle (Call (jobject, jmethod, parms)); }
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return ToHandle (Call (jobject, jmethod, parms)); }
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return ToHandle (Call (IntPtr.Zero, jmethod, parms)); }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) { return Call (jobject, jmethod, (JValue []) null) is bool b && b; }
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Call (jobject, jmethod, (JValue []) null) is bool b && b; }
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) { return Call (IntPtr.Zero, jmethod, (JValue []) null) is bool b && b; }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return Call (jobject, jmethod, parms) is bool b && b; }
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call (jobject, jmethod, parms) is bool b && b; }
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call (IntPtr.Zero, jmethod, parms) is bool b && b; }
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return Call (jobject, jmethod, parms) is bool b && b; }
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return Call (jobject, jmethod, parms) is bool b && b; }
		public static unsafe bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return Call (IntPtr.Zero, jmethod, parms) is bool b && b; }
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return Call (jobject, jmethod, parms) is bool b && b; }
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return Call (jobject, jmethod, parms) is bool b && b; }
		public static unsafe bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return Call (IntPtr.Zero, jmethod, parms) is bool b && b; }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) { return Call (jobject, jmethod, (JValue []) null) is int i ? i : 0; }
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Call (jobject, jmethod, (JValue []) null) is int i ? i : 0; }
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod) { return Call (IntPtr.Zero, jmethod, (JValue []) null) is int i ? i : 0; }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return Call (jobject, jmethod, parms) is int i ? i : 0; }
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call (jobject, jmethod, parms) is int i ? i : 0; }
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call (IntPtr.Zero, jmethod, parms) is int i ? i : 0; }
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return Call (jobject, jmethod, parms) is int i ? i : 0; }
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return Call (jobject, jmethod, parms) is int i ? i : 0; }
		public static unsafe int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return Call (IntPtr.Zero, jmethod, parms) is int i ? i : 0; }
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return Call (jobject, jmethod, parms) is int i ? i : 0; }
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return Call (jobject, jmethod, parms) is int i ? i : 0; }
		public static unsafe int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return Call (IntPtr.Zero, jmethod, parms) is int i ? i : 0; }
		/// <summary>
		/// Long calls return 0 without running any JavaSide code, while JNI calls the method.
		/// </summary>
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) { return 0; }
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return 0; }
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { return 0; }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { Call (jobject, jmethod, (JValue []) null); }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Call (jobject, jmethod, (JValue []) null); }
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod) { Call (IntPtr.Zero, jmethod, (JValue []) null); }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { Call (jobject, jmethod, parms); }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { Call (jobject, jmethod, parms); }
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { Call (IntPtr.Zero, jmethod, parms); }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms); }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms); }
		public static unsafe void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (IntPtr.Zero, jmethod, parms); }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { Call (jobject, jmethod, parms); }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { Call (jobject, jmethod, parms); }
		public static unsafe void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, Java.Interop.JniArgumentValue* parms) { Call (IntPtr.Zero, jmethod, parms); }
	}

	/// A Java list seen as a list.
	public class JavaList<T> : List<T>
	{
		/// <summary>
		/// The registered managed list itself comes back rather than a wrapper over a Java list,
		/// and a handle of any other kind gives null.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.Lookup (handle) as IList<T>; }
		public static IntPtr ToLocalJniHandle (IList<T> list) { return JNIEnv.Register (list); }
	}

	public class JavaList : System.Collections.ArrayList
	{
		public static System.Collections.IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.Lookup (handle) as System.Collections.IList; }
		public static IntPtr ToLocalJniHandle (System.Collections.IList list) { return JNIEnv.Register (list); }
	}

	/// A Java collection seen as a collection.
	public class JavaCollection<T> : List<T>
	{
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.Lookup (handle) as ICollection<T>; }
		public static IntPtr ToLocalJniHandle (ICollection<T> items) { return JNIEnv.Register (items); }
	}

	public class JavaCollection : System.Collections.ArrayList
	{
		public static System.Collections.ICollection FromJniHandle (IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.Lookup (handle) as System.Collections.ICollection; }
		public static IntPtr ToLocalJniHandle (System.Collections.ICollection items) { return JNIEnv.Register (items); }
	}

	/// A Java map seen as a dictionary.
	public class JavaDictionary<K, V> : Dictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JNIEnv.Lookup (handle) as IDictionary<K, V>;
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			return JNIEnv.Register (dictionary);
		}
	}
}
