// Stands in for Java.IO, Java.Net, Java.Security, Java.Util and Javax.Net(.Ssl) as the app uses
// them: files are real files, digests are real digests, sockets are System.Net sockets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;

namespace Java.IO
{
	public class File : Java.Lang.Object, ISerializable
	{
		readonly string path;
		public File (string path) { this.path = path; }
		public File (string parent, string child) { path = System.IO.Path.Combine (parent, child); }
		public File (File parent, string child) { path = System.IO.Path.Combine (parent.path, child); }
		public string AbsolutePath => System.IO.Path.GetFullPath (path);
		public string Path => path;
		public string Name => System.IO.Path.GetFileName (path);
		public string Parent => System.IO.Path.GetDirectoryName (path);
		public bool Exists () { return System.IO.File.Exists (path) || Directory.Exists (path); }
		public long Length () { return System.IO.File.Exists (path) ? new FileInfo (path).Length : 0; }
		/// <summary>
		/// A directory is removed with everything in it here, while Java's delete removes only an
		/// empty directory and returns false otherwise.
		/// </summary>
		public bool Delete () { if (System.IO.File.Exists (path)) { System.IO.File.Delete (path); return true; } if (Directory.Exists (path)) { Directory.Delete (path, true); return true; } return false; }
		public string [] List () { return Directory.Exists (path) ? Directory.GetFileSystemEntries (path).Select (System.IO.Path.GetFileName).ToArray () : null; }
		public override string ToString () { return path; }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException () { }
		public FileNotFoundException (string message) : base (message) { }
	}

	public class Reader : Java.Lang.Object, ICloseable
	{
		protected TextReader reader;
		public virtual void Close () { reader?.Dispose (); }
	}

	public class InputStreamReader : Reader
	{
		public InputStreamReader (Stream stream) { reader = new StreamReader (stream); }
		public InputStreamReader (Stream stream, string charsetName) { reader = new StreamReader (stream, System.Text.Encoding.GetEncoding (charsetName)); }
		internal TextReader Inner => reader;
	}

	public class BufferedReader : Reader
	{
		/// <summary>
		/// Only an InputStreamReader's text reader is taken over. Any other Reader gives
		/// TextReader.Null, so ReadLine returns null and Read returns -1 at once, while Java's
		/// BufferedReader wraps any Reader.
		/// </summary>
		public BufferedReader (Reader inner) { reader = (inner as InputStreamReader)?.Inner ?? TextReader.Null; }
		public string ReadLine () { return reader.ReadLine (); }
		public int Read () { return reader.Read (); }
	}
}

namespace Java.Net
{
	public class URL : Java.Lang.Object
	{
		readonly Uri uri;
		public URL (string spec) { if (!Uri.TryCreate (spec, UriKind.Absolute, out uri)) throw new MalformedURLException (spec); }
		public string Host => uri.Host;
		public string Protocol => uri.Scheme;
		public string Path => uri.AbsolutePath;
		/// <summary>
		/// A URL without a query gives an empty string here, while Java's getQuery gives null.
		/// </summary>
		public string Query => uri.Query.TrimStart ('?');
		public int Port => uri.IsDefaultPort ? -1 : uri.Port;
		/// <summary>
		/// Every URL gets an HttpsURLConnection here, plain http included.
		/// </summary>
		public URLConnection OpenConnection () { return new Javax.Net.Ssl.HttpsURLConnection (this); }
		public override string ToString () { return uri.ToString (); }
	}

	public class MalformedURLException : Java.IO.IOException
	{
		public MalformedURLException (string message) : base (message) { }
	}

	public class UnknownHostException : Java.IO.IOException
	{
		public UnknownHostException (string message) : base (message) { }
	}

	public class SocketTimeoutException : Java.IO.IOException
	{
		public SocketTimeoutException (string message) : base (message) { }
	}

	public abstract class URLConnection : Java.Lang.Object
	{
		protected readonly Dictionary<string, string> Properties = new Dictionary<string, string> ();
		protected URLConnection (URL url) { URL = url; }
		public URL URL { get; }
		public int ConnectTimeout { get; set; }
		public int ReadTimeout { get; set; }
		public bool DoOutput { get; set; }
		public virtual void Connect () { }
		public void SetRequestProperty (string key, string value) { Properties [key] = value; }
	}

	public enum HttpStatus { Ok = 200, BadRequest = 400, Unauthorized = 401, NotFound = 404, InternalError = 500 }

	/// An HTTP request made with System.Net.Http when the response is first read.
	public class HttpURLConnection : URLConnection
	{
		System.Net.Http.HttpResponseMessage response;
		byte [] body;
		protected HttpURLConnection (URL url) : base (url) { }
		public string RequestMethod { get; set; } = "GET";
		public virtual void Disconnect () { response?.Dispose (); }

		void Send ()
		{
			if (response != null)
				return;
			using var client = new System.Net.Http.HttpClient ();
			if (ConnectTimeout > 0)
				client.Timeout = TimeSpan.FromMilliseconds (ConnectTimeout + ReadTimeout);
			var request = new System.Net.Http.HttpRequestMessage (new System.Net.Http.HttpMethod (RequestMethod), URL.ToString ());
			// The default Authenticator's credentials go out as a Basic header on every request,
			// while Java asks the Authenticator only after the server challenges.
			var credentials = Authenticator.Current?.Credentials;
			if (credentials != null)
				request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue ("Basic", Convert.ToBase64String (System.Text.Encoding.UTF8.GetBytes (credentials.UserName + ":" + new string (credentials.Password))));
			foreach (var p in Properties)
				request.Headers.TryAddWithoutValidation (p.Key, p.Value);
			if (DoOutput && RequestMethod != "GET")
				request.Content = new System.Net.Http.ByteArrayContent (new byte [0]);
			try {
				response = client.Send (request);
				body = response.Content.ReadAsByteArrayAsync ().Result;
			} catch (System.Exception e) {
				throw new Java.IO.IOException (e.Message);
			}
		}

		public HttpStatus ResponseCode { get { Send (); return (HttpStatus) (int) response.StatusCode; } }
		public Stream InputStream { get { Send (); if ((int) response.StatusCode >= 400) throw new Java.IO.FileNotFoundException (URL.ToString ()); return new MemoryStream (body); } }
		public Stream ErrorStream { get { Send (); return (int) response.StatusCode >= 400 ? new MemoryStream (body) : null; } }
	}

	public class InetAddress : Java.Lang.Object
	{
		readonly System.Net.IPAddress address;
		internal InetAddress (System.Net.IPAddress address) { this.address = address; }
		public static InetAddress GetByName (string host) { return new InetAddress (System.Net.Dns.GetHostAddresses (host).First ()); }
		internal System.Net.IPAddress Address => address;
	}

	public class Inet4Address : InetAddress
	{
		internal Inet4Address (System.Net.IPAddress address) : base (address) { }
	}

	public sealed class NetworkInterface : Java.Lang.Object
	{
		readonly System.Net.NetworkInformation.NetworkInterface inner;
		NetworkInterface (System.Net.NetworkInformation.NetworkInterface inner) { this.inner = inner; }
		public string Name => inner.Name;
		public string DisplayName => inner.Description;
		public bool IsLoopback => inner.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback;
		public byte [] GetHardwareAddress () { return inner.GetPhysicalAddress ().GetAddressBytes (); }
		public static Interfaces NetworkInterfaces => new Interfaces (System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces ().Select (i => new NetworkInterface (i)).ToList ());
		public static NetworkInterface GetByName (string name) { return NetworkInterfaces.FirstOrDefault (n => n.Name == name); }

		/// The interfaces as Java hands them out: an enumeration that can be walked again.
		public sealed class Interfaces : IEnumerable<NetworkInterface>
		{
			readonly List<NetworkInterface> items;
			internal Interfaces (List<NetworkInterface> items) { this.items = items; }
			public Enumerator GetEnumerator () { return new Enumerator (items.GetEnumerator ()); }
			IEnumerator<NetworkInterface> IEnumerable<NetworkInterface>.GetEnumerator () { return items.GetEnumerator (); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return items.GetEnumerator (); }
		}

		public sealed class Enumerator : IEnumerator<NetworkInterface>
		{
			List<NetworkInterface>.Enumerator inner;
			internal Enumerator (List<NetworkInterface>.Enumerator inner) { this.inner = inner; }
			public Enumerator GetEnumerator () { return this; }
			public NetworkInterface Current => inner.Current;
			object System.Collections.IEnumerator.Current => inner.Current;
			public bool MoveNext () { return inner.MoveNext (); }
			public void Reset () { }
			public void Dispose () { }
		}
	}

	public class Socket : Java.Lang.Object
	{
		public Socket () { }
		/// <summary>
		/// These constructors ignore host and port and open no connection, and IsConnected stays
		/// false, while Java's connecting constructors connect or throw.
		/// </summary>
		public Socket (string host, int port) { }
		public Socket (InetAddress address, int port) { }
		public virtual bool IsConnected => false;
		public virtual void Close () { }
	}

	public abstract class Authenticator : Java.Lang.Object
	{
		internal static Authenticator Current { get; private set; }
		public static void SetDefault (Authenticator a) { Current = a; }
		protected virtual PasswordAuthentication PasswordAuthentication => null;
		internal PasswordAuthentication Credentials => PasswordAuthentication;
		protected string RequestingHost => null;
	}

	public sealed class PasswordAuthentication : Java.Lang.Object
	{
		public PasswordAuthentication (string userName, char [] password) { UserName = userName; Password = password; }
		public string UserName { get; }
		internal char [] Password { get; }
	}
}

namespace Java.Security
{
	public abstract class MessageDigest : Java.Lang.Object
	{
		public static MessageDigest GetInstance (string algorithm)
		{
			switch (algorithm.ToUpperInvariant ().Replace ("-", "")) {
			case "MD5": return new Hash (System.Security.Cryptography.MD5.Create ());
			case "SHA1": return new Hash (System.Security.Cryptography.SHA1.Create ());
			case "SHA256": return new Hash (System.Security.Cryptography.SHA256.Create ());
			default: throw new NoSuchAlgorithmException (algorithm);
			}
		}

		public abstract void Update (byte [] input);
		public abstract byte [] Digest ();
		public byte [] Digest (byte [] input) { Update (input); return Digest (); }
		public abstract void Reset ();

		class Hash : MessageDigest
		{
			readonly System.Security.Cryptography.HashAlgorithm algorithm;
			readonly MemoryStream data = new MemoryStream ();
			public Hash (System.Security.Cryptography.HashAlgorithm algorithm) { this.algorithm = algorithm; }
			public override void Update (byte [] input) { data.Write (input, 0, input.Length); }
			public override byte [] Digest () { var r = algorithm.ComputeHash (data.ToArray ()); Reset (); return r; }
			public override void Reset () { data.SetLength (0); }
		}
	}

	public class GeneralSecurityException : Java.Lang.Exception
	{
		public GeneralSecurityException (string message) : base (message) { }
	}

	public class NoSuchAlgorithmException : GeneralSecurityException
	{
		public NoSuchAlgorithmException (string message) : base (message) { }
	}

	public class KeyManagementException : GeneralSecurityException
	{
		public KeyManagementException (string message) : base (message) { }
	}

	public class SecureRandom : Java.Lang.Object { }
}

namespace Java.Util
{
	public sealed class Locale : Java.Lang.Object
	{
		readonly System.Globalization.CultureInfo culture;
		public Locale (string language) : this (new System.Globalization.CultureInfo (language)) { }
		public Locale (string language, string country) : this (new System.Globalization.CultureInfo (language + "-" + country)) { }
		Locale (System.Globalization.CultureInfo culture) { this.culture = culture; }
		/// <summary>
		/// InvariantCulture's name is always empty, so the default starts as en-US whatever the
		/// system culture is, while Java starts from the platform locale.
		/// </summary>
		public static Locale Default { get; set; } = new Locale (System.Globalization.CultureInfo.InvariantCulture.Name.Length == 0 ? new System.Globalization.CultureInfo ("en-US") : System.Globalization.CultureInfo.CurrentCulture);
		public static readonly Locale Root = new Locale (System.Globalization.CultureInfo.InvariantCulture);
		public string Language => culture.TwoLetterISOLanguageName;
		public string DisplayName => culture.DisplayName;
		public static void SetDefault (Locale locale) { Default = locale; }
		public override string ToString () { return culture.Name.Replace ('-', '_'); }
	}

	public sealed class UUID : Java.Lang.Object
	{
		readonly Guid value;
		public UUID (long mostSigBits, long leastSigBits)
		{
			var bytes = new byte [16];
			for (int i = 0; i < 8; i++) { bytes [i] = (byte) (mostSigBits >> (56 - 8 * i)); bytes [8 + i] = (byte) (leastSigBits >> (56 - 8 * i)); }
			value = new Guid (BitConverter.ToString (bytes).Replace ("-", "").Insert (8, "-").Insert (13, "-").Insert (18, "-").Insert (23, "-"));
		}
		UUID (Guid value) { this.value = value; }
		public override string ToString () { return value.ToString (); }
	}
}

namespace Javax.Net
{
	public abstract class SocketFactory : Java.Lang.Object
	{
		public abstract Java.Net.Socket CreateSocket (string host, int port);
		public abstract Java.Net.Socket CreateSocket (string host, int port, Java.Net.InetAddress localHost, int localPort);
		public abstract Java.Net.Socket CreateSocket (Java.Net.InetAddress host, int port);
		public abstract Java.Net.Socket CreateSocket (Java.Net.InetAddress address, int port, Java.Net.InetAddress localAddress, int localPort);
		public virtual Java.Net.Socket CreateSocket () { return new Java.Net.Socket (); }
	}
}

namespace Javax.Net.Ssl
{
	public abstract class SSLSocketFactory : Javax.Net.SocketFactory
	{
		public abstract string [] GetDefaultCipherSuites ();
		public abstract string [] GetSupportedCipherSuites ();
		public abstract Java.Net.Socket CreateSocket (Java.Net.Socket s, string host, int port, bool autoClose);
		public static Javax.Net.SocketFactory Default => null;
	}

	public abstract class SSLSocket : Java.Net.Socket
	{
		public abstract void SetEnabledProtocols (string [] protocols);
	}

	public sealed class SSLContext : Java.Lang.Object
	{
		SSLContext (string protocol) { Protocol = protocol; }
		public string Protocol { get; }
		public static SSLContext GetInstance (string protocol) { return new SSLContext (protocol); }
		/// <summary>
		/// Init ignores its arguments and SocketFactory stays null, while an initialized Java
		/// context hands out a working factory.
		/// </summary>
		public void Init (IKeyManager [] km, ITrustManager [] tm, Java.Security.SecureRandom random) { }
		public SSLSocketFactory SocketFactory => null;
	}

	public interface IKeyManager : IJavaObject { }
	public interface ITrustManager : IJavaObject { }

	public class HttpsURLConnection : Java.Net.HttpURLConnection
	{
		internal HttpsURLConnection (Java.Net.URL url) : base (url) { }
		public SSLSocketFactory SSLSocketFactory { get; set; }
	}
}
