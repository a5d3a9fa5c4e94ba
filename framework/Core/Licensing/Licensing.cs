namespace BrariVan.Core.Licensing
{
	using System;
	using BrariVan.Core.Credential;

	/// <summary>The licensing service: answers from the installed licence, the demo licence.</summary>
	public class Licensing : IDisposable
	{
		internal Licensing(SecurityCredentials credentials)
		{
			Credentials = credentials;
		}

		/// <summary>The credentials the service was created for (may be null).</summary>
		public SecurityCredentials Credentials { get; private set; }

		/// <summary>The installed licence.</summary>
		public License GetLicense()
		{
			return License.Demo;
		}

		/// <summary>Whether the item is licensed by the installed licence.</summary>
		public bool IsItemLicensed(LicenseItemName itemName)
		{
			return GetLicense().IsItemLicensed(itemName);
		}

		/// <summary>The quantity of the item in the installed licence.</summary>
		public int GetItemQuantity(LicenseItemName itemName)
		{
			return GetLicense().GetItemQuantity(itemName);
		}

		/// <summary>Releases the service.</summary>
		public void Dispose()
		{
		}
	}
}
