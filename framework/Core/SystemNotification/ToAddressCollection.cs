namespace BrariVan.Core.SystemNotification
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	/// <summary>
	/// The recipients of a notification message.
	/// </summary>
	public class ToAddressCollection : Collection<ToAddress>
	{
		private static readonly char[] Separators = { ';', ',' };

		/// <summary>Adds each address of <paramref name="addresses"/> (separated by ';' or ',').</summary>
		public void Add(string addresses)
		{
			if (addresses == null)
				return;
			foreach (string address in addresses.Split(Separators, StringSplitOptions.RemoveEmptyEntries))
			{
				if (address.Trim().Length > 0)
					Add(new ToAddress(address.Trim(), null));
			}
		}

		/// <summary>Adds the recipient <paramref name="address"/> named <paramref name="name"/>.</summary>
		public void Add(string address, string name)
		{
			Add(new ToAddress(address, name));
		}

		/// <summary>Adds every recipient of <paramref name="addresses"/>.</summary>
		public void Add(IEnumerable<ToAddress> addresses)
		{
			foreach (ToAddress address in addresses)
				Add(address);
		}
	}
}
