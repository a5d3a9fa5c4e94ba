namespace BrariVan.Utility.Common
{
	using System.Threading;

	/// <summary>System helpers.</summary>
	public static class SystemUtility
	{
		/// <summary>Blocks the calling thread for the given milliseconds.</summary>
		public static void Sleep(int milliseconds)
		{
			Thread.Sleep(milliseconds);
		}
	}
}
