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

		/// <summary>Width of the drop-down; 0 for the editor's width.</summary>
		public int PopupWidth { get; set; }

		/// <summary>Raised before the drop-down opens; may cancel.</summary>
		public event CancelEventHandler QueryPopUp;

		/// <summary>Raised after the drop-down closed.</summary>
		public event EventHandler Closed;

		/// <summary>Raises QueryPopUp; false when cancelled.</summary>
		protected internal bool RaiseQueryPopUp()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (QueryPopUp != null)
				QueryPopUp(OwnerEdit ?? (object)this, e);
			return !e.Cancel;
		}

		/// <summary>Raises Closed.</summary>
		protected internal void RaiseClosed()
		{
			if (Closed != null)
				Closed(OwnerEdit ?? (object)this, EventArgs.Empty);
		}
	}
}
