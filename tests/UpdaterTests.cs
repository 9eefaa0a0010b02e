/*
 * Runs Updater.Check against a local HttpListener that answers every request with the text in
 * served and records the requested path. It checks the message for a newer version with the
 * download URL, the message for the newest version and the message for an unreachable server.
 * Passing true makes Check return null when up to date or unreachable.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using ELREVIK.Version;
using Xunit;

namespace QuateLio.Tests
{
	public class UpdaterTests
	{
		[Fact]
		public void TheCheckTellsOfANewerVersionOfTheNewestAndOfAnUnreachableServer()
		{
			// a local server that answers every request with the version in served
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			// Port 0 lets the system pick a free port, which is read and released so HttpListener
			// can claim it.
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			string url = "http://127.0.0.1:" + port + "/downloads/QuateLio/";
			string served = null, asked = null;
			HttpListener server = new HttpListener();
			server.Prefixes.Add(url);
			server.Start();
			new Thread(delegate ()
			{
				try
				{
					while (true)
					{
						// GetContext blocks until a request arrives and throws once the server is
						// stopped, which ends the loop in the catch.
						HttpListenerContext c = server.GetContext();
						asked = c.Request.Url.AbsolutePath;
						byte[] body = Encoding.ASCII.GetBytes(served);
						c.Response.OutputStream.Write(body, 0, body.Length);
						c.Response.Close();
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();

			// the check asks the server directly, whatever proxy this machine names
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			WebRequest.DefaultWebProxy = null;
			try
			{
				Updater updater = new Updater(url, "QuateLio", null);
				// the program's version, as the updater reads it under Mono
				string running = typeof(Updater).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
				// The server thread reads served at each request, so setting it here changes the
				// next answer.
				served = "99.0.0.0\n";
				Assert.Equal("QuateLio 99.0.0.0 is available (this is " + running + ").\nDownload it from " + url,
					updater.Check(false));
				Assert.Equal("/downloads/QuateLio/version.txt", asked);

				served = running;
				Assert.Contains("is the newest", updater.Check(false));
				Assert.Null(updater.Check(true));

				// With the listener stopped, the next check cannot connect.
				server.Stop();
				Assert.StartsWith("The update server could not be reached", updater.Check(false));
				Assert.Null(updater.Check(true));
			}
			finally
			{
				// The global proxy is restored however the asserts ended.
				WebRequest.DefaultWebProxy = proxy;
				server.Close();
			}
		}
	}
}
