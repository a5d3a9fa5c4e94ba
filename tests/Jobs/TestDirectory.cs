namespace Tests.Jobs
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;

	/// <summary>
	/// The small directory of stubs/Directory (Debian's slapd) started on a free local port for the
	/// directory tests; the build installs slapd, so a directory that can't start fails the test.
	/// </summary>
	public sealed class TestDirectory : IDisposable
	{
		private static readonly string Script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Directory/start.sh"));
		private readonly string _port;
		private readonly string _dir;

		public TestDirectory()
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			_port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
			free.Stop();
			_dir = Path.Combine(Path.GetTempPath(), "directory-" + _port);
			string output;
			if (Run("", out output) != 0)
				throw new InvalidOperationException("The test directory did not start: " + output);
			Location = "localhost:" + _port + "/dc=example,dc=org";
		}

		/// <summary>The importer's location of the directory.</summary>
		public string Location { get; private set; }

		/// <summary>The directory's administrator login.</summary>
		public const string AdminLogin = "cn=admin,dc=example,dc=org";

		private int Run(string command, out string output)
		{
			using (Process p = Process.Start(new ProcessStartInfo("/bin/sh", "\"" + Script + "\" " + command + _port + " " + _dir) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
			{
				output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
				p.WaitForExit();
				return p.ExitCode;
			}
		}

		public void Dispose()
		{
			string output;
			Run("stop ", out output);
		}
	}
}
