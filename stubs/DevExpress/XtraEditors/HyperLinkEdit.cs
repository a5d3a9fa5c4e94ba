// Stands in for DevExpress XtraEditors (HyperLinkEdit).
namespace DevExpress.XtraEditors
{
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;

	/// <summary>A link editor shown by a LinkLabel; clicking opens the link.</summary>
	public class HyperLinkEdit : BaseEdit
	{
		/// <summary>The settings.</summary>
		public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemHyperLinkEdit();
		}

		/// <inheritdoc/>
		protected override Control CreateInnerControl()
		{
			LinkLabel link = new LinkLabel();
			link.LinkClicked += (s, e) => Properties.RaiseOpenLink(EditValue);
			return link;
		}

		/// <inheritdoc/>
		protected override void UpdateInnerControl(Control inner)
		{
			inner.Text = string.IsNullOrEmpty(Properties.Caption) ? Text : Properties.Caption;
		}
	}
}
