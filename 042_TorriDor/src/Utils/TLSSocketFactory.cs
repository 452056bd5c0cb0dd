/*
 * An SSLSocketFactory that creates sockets from a TLSv1.2 SSLContext and enables TLSv1.1 and
 * TLSv1.2 on each SSLSocket it returns. Each CreateSocket overload delegates to the internal
 * factory and then passes the result through EnableTLSOnSocket. The cipher suite lists come
 * unchanged from the internal factory.
 */
using Java.Net;
using Javax.Net;
using Javax.Net.Ssl;

namespace Utils
{
	public class TLSSocketFactory : SSLSocketFactory
	{
		private SSLSocketFactory internalSSLSocketFactory;

		public TLSSocketFactory()
		{
			SSLContext context = SSLContext.GetInstance("TLSv1.2");
			// Null key managers, trust managers and random source make JSSE use the installed
			// defaults.
			context.Init(null, null, null);
			internalSSLSocketFactory = context.SocketFactory;
		}

		public override Socket CreateSocket()
		{
			return EnableTLSOnSocket(internalSSLSocketFactory.CreateSocket());
		}

		public override Socket CreateSocket(string host, int port)
		{
			return EnableTLSOnSocket(internalSSLSocketFactory.CreateSocket(host, port));
		}

		public override Socket CreateSocket(string host, int port, InetAddress localHost, int localPort)
		{
			return EnableTLSOnSocket(internalSSLSocketFactory.CreateSocket(host, port, localHost, localPort));
		}

		public override Socket CreateSocket(InetAddress host, int port)
		{
			return EnableTLSOnSocket(internalSSLSocketFactory.CreateSocket(host, port));
		}

		public override Socket CreateSocket(InetAddress address, int port, InetAddress localAddress, int localPort)
		{
			return EnableTLSOnSocket(internalSSLSocketFactory.CreateSocket(address, port, localAddress, localPort));
		}

		public override Socket CreateSocket(Socket s, string host, int port, bool autoClose)
		{
			// This overload layers TLS over an existing socket s. Whether s is closed with the
			// layered socket depends on autoClose.
			return EnableTLSOnSocket(internalSSLSocketFactory.CreateSocket(s, host, port, autoClose));
		}

		public override string[] GetDefaultCipherSuites()
		{
			return internalSSLSocketFactory.GetDefaultCipherSuites();
		}

		public override string[] GetSupportedCipherSuites()
		{
			return internalSSLSocketFactory.GetSupportedCipherSuites();
		}

		private Socket EnableTLSOnSocket(Socket socket)
		{
			// A null or non-SSL socket is returned as it is. For an SSLSocket, only TLSv1.1 and
			// TLSv1.2 stay enabled, replacing the platform's default protocol list.
			if (socket != null && (socket is SSLSocket))
			{
				((SSLSocket)socket).SetEnabledProtocols(new[] { "TLSv1.1", "TLSv1.2" });
			}
			return socket;
		}
       }
}
