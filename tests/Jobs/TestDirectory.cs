namespace Tests.Jobs
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;

	/// <summary>
	/// The small directory of stubs/Directory (Debian's slapd) started on a free local port for the
	/// directory tests; <see cref="Location"/> is null when slapd isn't installed.
	/// </summary>
	public sealed class TestDirectory : IDisposable
	{
		private static readonly string Script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Directory/start.sh"));
		private readonly string _port;
		private readonly string _dir;

		public TestDirectory()
		{
			if (!File.Exists("/usr/sbin/slapd"))
				return;
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			_port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
			free.Stop();
			_dir = Path.Combine(Path.GetTempPath(), "directory-" + _port);
			if (Run("") == 0)
				Location = "localhost:" + _port + "/dc=example,dc=org";
		}

		/// <summary>The importer's location of the directory, or null when there is none.</summary>
		public string Location { get; private set; }

		/// <summary>The directory's administrator login.</summary>
		public const string AdminLogin = "cn=admin,dc=example,dc=org";

		private int Run(string command)
		{
			using (Process p = Process.Start(new ProcessStartInfo("/bin/sh", "\"" + Script + "\" " + command + _port + " " + _dir) { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return p.ExitCode;
			}
		}

		public void Dispose()
		{
			if (_port != null)
				Run("stop ");
		}
	}
}
