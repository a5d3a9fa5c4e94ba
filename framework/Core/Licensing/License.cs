namespace BrariVan.Core.Licensing
{
	/// <summary>
	/// The product licence. No licence key exists here, so the licence is always the demo licence:
	/// no item is licensed and every quantity is 0. Nothing can change that.
	/// </summary>
	public sealed class License
	{
		/// <summary>The demo licence.</summary>
		internal static readonly License Demo = new License();

		private License()
		{
		}

		/// <summary>True: this is the demo licence.</summary>
		public bool IsDemo
		{
			get { return true; }
		}

		/// <summary>The licence's serial number; the demo licence has none ("").</summary>
		public string SerialNumber
		{
			get { return string.Empty; }
		}

		/// <summary>Whether the item is licensed; never in the demo licence.</summary>
		public bool IsItemLicensed(LicenseItemName itemName)
		{
			return IsItemLicensed(itemName == null ? null : itemName.Key);
		}

		/// <summary>Whether the item with key <paramref name="key"/> is licensed; never in the demo licence.</summary>
		public bool IsItemLicensed(string key)
		{
			return false;
		}

		/// <summary>The licensed quantity of the item; 0 in the demo licence.</summary>
		public int GetItemQuantity(LicenseItemName itemName)
		{
			return 0;
		}
	}
}
