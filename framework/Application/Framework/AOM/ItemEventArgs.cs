namespace BrariVan.Application.Framework.AOM
{
	using System;

	/// <summary>
	/// Event data naming the command bar item (menu item, navigation bar item) that was clicked.
	/// </summary>
	public class ItemEventArgs : EventArgs
	{
		private readonly string _key;
		private readonly object _item;

		/// <summary>Creates the event data.</summary>
		public ItemEventArgs(string key, object item)
		{
			_key = key;
			_item = item;
		}

		/// <summary>Gets the item key.</summary>
		public string Key
		{
			get { return _key; }
		}

		/// <summary>Gets the item (a <see cref="MenuBarItem"/> or <see cref="NavigationBarItem"/>).</summary>
		public object Item
		{
			get { return _item; }
		}
	}
}
