namespace BrariVan.Application.Framework.WinForms
{
	using DevExpress.XtraEditors.Controls;

	/// <summary>Data of the CustomDisplayText event of an entity search look-up: set <see cref="Handled"/> when the text was set.</summary>
	public class BrariVanGridLookUpEditCustomDisplayTextEventArgs : CustomDisplayTextEventArgs
	{
		/// <summary>Creates the event data for <paramref name="value"/> shown as <paramref name="displayText"/>.</summary>
		public BrariVanGridLookUpEditCustomDisplayTextEventArgs(object value, string displayText)
			: base(value, displayText)
		{
		}

		/// <summary>True when a handler set the text.</summary>
		public bool Handled { get; set; }
	}
}
