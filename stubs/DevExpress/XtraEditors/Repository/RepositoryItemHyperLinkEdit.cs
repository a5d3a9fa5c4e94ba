// Stands in for DevExpress XtraEditors (RepositoryItemHyperLinkEdit).
namespace DevExpress.XtraEditors.Repository
{
	using System.Diagnostics;
	using DevExpress.XtraEditors.Controls;

	/// <summary>Settings of a hyperlink editor.</summary>
	public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		/// <summary>Text shown instead of the link.</summary>
		public string Caption { get; set; }

		/// <summary>Raised when the link is opened; set Handled to open it yourself.</summary>
		public event OpenLinkEventHandler OpenLink;

		/// <summary>Opens <paramref name="link"/>: raises OpenLink, then starts the link unless handled.</summary>
		public void RaiseOpenLink(object link)
		{
			OpenLinkEventArgs e = new OpenLinkEventArgs(link);
			if (OpenLink != null)
				OpenLink(OwnerEdit ?? (object)this, e);
			string target = e.EditValue == null ? null : e.EditValue.ToString();
			if (e.Handled || string.IsNullOrEmpty(target))
				return;
			try
			{
				Process.Start(target);
			}
			catch (System.ComponentModel.Win32Exception)
			{
				// No program on this machine opens the link.
			}
		}
	}
}
