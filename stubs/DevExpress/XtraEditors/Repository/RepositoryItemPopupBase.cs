// Stands in for DevExpress XtraEditors (RepositoryItemPopupBase).
namespace DevExpress.XtraEditors.Repository
{
	using System;
	using System.ComponentModel;

	/// <summary>Settings of an editor with a drop-down.</summary>
	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		/// <summary>Rows shown in the drop-down.</summary>
		public int DropDownRows { get; set; } = 7;

		/// <summary>Raised before the drop-down opens; may cancel.</summary>
		public event CancelEventHandler QueryPopUp;

		/// <summary>Raises QueryPopUp; false when cancelled.</summary>
		protected internal bool RaiseQueryPopUp()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (QueryPopUp != null)
				QueryPopUp(OwnerEdit ?? (object)this, e);
			return !e.Cancel;
		}
	}
}
