// Stands in for TIUserSync, the product's separate program that synchronises users with the
// directory (it can't be had here): a plain stand-in that reports what it was asked and exits with
// 1, the code on which the configuration wizard's user sync page moves on.
//   TIUserSync.exe /u LOGIN /p PASSWORD [/wizard]   synchronise (exit 1; 2 without a login)
//   TIUserSync.exe /register                        record its installation folder (the folder
//        above bin/) in the registry, where the product's installer puts it for the add-in
namespace TIUserSync
{
	using System;
	using System.IO;
	using Microsoft.Win32;

	public static class Program
	{
		private const string RootKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\BrariVan\UserSync";

		public static int Main(string[] args)
		{
			if (args.Length == 1 && args[0] == "/register")
			{
				string folder = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Program).Assembly.Location));
				Registry.SetValue(RootKey, "InstallationFolder", folder);
				Console.WriteLine("TIUserSync installed in " + folder);
				return 0;
			}
			int at = Array.IndexOf(args, "/u");
			string login = at >= 0 && at + 1 < args.Length ? args[at + 1] : null;
			if (string.IsNullOrEmpty(login))
			{
				Console.Error.WriteLine("usage: TIUserSync /u login /p password [/wizard] | /register");
				return 2;
			}
			Console.WriteLine("TIUserSync: users synchronised for " + login + (Array.IndexOf(args, "/wizard") >= 0 ? " (wizard)" : ""));
			return 1;
		}
	}
}
