namespace BrariVan.Core.Configuration
{
	/// <summary>
	/// Names shared by the configuration of the product's parts.
	/// </summary>
	public static class ConfigurationConstants
	{
		/// <summary>The registry key under which the user synchronizer records its installation.</summary>
		public const string UserSyncRootRegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\BrariVan\UserSync";

		/// <summary>The registry value holding the user synchronizer's installation folder.</summary>
		public const string InstallationFolderRegistryValueName = "InstallationFolder";
	}
}
