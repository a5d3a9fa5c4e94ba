// Stands in for DevExpress XtraEditors (OpenLinkEventArgs).
namespace DevExpress.XtraEditors.Controls
{
	using System;

	/// <summary>Handles the opening of a hyperlink.</summary>
	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

	/// <summary>A link about to open; set Handled when the handler opened it.</summary>
	public class OpenLinkEventArgs : EventArgs
	{
		/// <summary>Opening <paramref name="editValue"/>.</summary>
		public OpenLinkEventArgs(object editValue)
		{
			EditValue = editValue;
		}

		/// <summary>The link.</summary>
		public object EditValue { get; set; }

		/// <summary>The handler opened the link.</summary>
		public bool Handled { get; set; }
	}
}
