namespace BrariVan.Application.Framework.AOM.IO
{
	using System.IO;

	/// <summary>
	/// Directories the client keeps its own data in.
	/// </summary>
	public static class ClientDirectory
	{
		/// <summary>Creates <paramref name="path"/> when missing and returns it.</summary>
		public static string EnsureExists(string path)
		{
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			return path;
		}
	}
}
