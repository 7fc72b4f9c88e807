using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace C1.Web.Dalveno.Juice.Tests
{
	/// <summary>
	/// Serves the example site, with the tests' own page and global resources beside its own, through
	/// example/start (Mono's ASP.NET behind nginx) on a free loopback port, and stops both servers
	/// when disposed.
	/// </summary>
	public class ExampleHost : IDisposable
	{
		public static readonly string SiteFolder = FindSiteFolder();
		private static readonly string TestSite = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Site");
		private readonly Process start;
		private readonly int port;

		public ExampleHost()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			CopyTestSite(true);
			start = Process.Start(new ProcessStartInfo("bash", "start " + port)
			{
				WorkingDirectory = SiteFolder,
				UseShellExecute = false,
				RedirectStandardOutput = true
			});
			start.OutputDataReceived += (sender, e) => { };
			start.BeginOutputReadLine();
			var deadline = DateTime.UtcNow.AddMinutes(3);
			while (true)
			{
				try
				{
					Get("Default.aspx", new CookieContainer());
					return;
				}
				catch (WebException) when (DateTime.UtcNow < deadline && !start.HasExited)
				{
					Thread.Sleep(500);
				}
			}
		}

		/// <summary>
		/// Puts the tests' own files (the Site folder) into the example site, or takes them out.
		/// </summary>
		private static void CopyTestSite(bool copy)
		{
			foreach (string file in Directory.GetFiles(TestSite, "*", SearchOption.AllDirectories))
			{
				string target = Path.Combine(SiteFolder, file.Substring(TestSite.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				if (copy)
				{
					File.Copy(file, target, true);
				}
				else
				{
					File.Delete(target);
				}
			}
		}

		private static string FindSiteFolder()
		{
			var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!File.Exists(Path.Combine(folder.FullName, "example", "start")))
			{
				folder = folder.Parent;
			}
			return Path.Combine(folder.FullName, "example");
		}

		/// <summary>
		/// Fetches a page of the site; the cookies keep one session across calls.
		/// </summary>
		public string Get(string page, CookieContainer session)
		{
			var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/" + page);
			request.CookieContainer = session;
			request.Timeout = 120000;
			using (var response = request.GetResponse())
			using (var reader = new StreamReader(response.GetResponseStream()))
			{
				return reader.ReadToEnd();
			}
		}

		public void Dispose()
		{
			Process.Start("kill", start.Id.ToString()).WaitForExit();
			start.WaitForExit(30000);
			CopyTestSite(false);
		}
	}

	/// <summary>
	/// The tests that start the host run one after another: each starts its own servers.
	/// </summary>
	[CollectionDefinition("example host", DisableParallelization = true)]
	public class ExampleHostCollection
	{
	}
}
