namespace BrariVan.Application.Framework.AOM
{
	using System;
	using System.IO;

	/// <summary>
	/// Where the product is deployed: server share, legacy server root and the client set-up
	/// locations. The host fills it (null where unknown).
	/// </summary>
	public class ProductDeploymentValues
	{
		/// <summary>Gets or sets the product's share directory on the server.</summary>
		public DirectoryInfo ShareDirectory { get; set; }

		/// <summary>Gets or sets the root directory of the server programs.</summary>
		public DirectoryInfo LegacyServerRoot { get; set; }

		/// <summary>Gets or sets the web address of the client set-up, or null.</summary>
		public Uri ClientSetupWebUrl { get; set; }

		/// <summary>Gets or sets the share directory of the client set-up, or null.</summary>
		public string ClientSetupShareDirectory { get; set; }
	}
}
