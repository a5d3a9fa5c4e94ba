// Stands in for the separate programs the add-in starts by file name and can't be had here: Internet
// Explorer (iexplore.exe, opening a web page) and, copied under their names, the Support Center and
// the Support Wizard. A plain stand-in: it appends its command line to <its name>.log beside itself
// (e.g. iexplore.log: the address it was asked to open) and exits.
namespace InternetExplorer
{
	using System;
	using System.IO;

	internal static class Program
	{
		private static int Main(string[] args)
		{
			string self = typeof(Program).Assembly.Location;
			File.AppendAllText(Path.ChangeExtension(self, ".log"), string.Join(" ", args) + Environment.NewLine);
			return 0;
		}
	}
}
