// Stands in for DevExpress XtraGrid (FocusedRowChangedEventArgs).
namespace DevExpress.XtraGrid.Views.Base
{
	using System;

	/// <summary>Handles a change of the focused row.</summary>
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	/// <summary>The previous and the new focused row handle.</summary>
	public class FocusedRowChangedEventArgs : EventArgs
	{
		/// <summary>Focus moved from <paramref name="prevFocusedRowHandle"/> to <paramref name="focusedRowHandle"/>.</summary>
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
		{
			PrevFocusedRowHandle = prevFocusedRowHandle;
			FocusedRowHandle = focusedRowHandle;
		}

		/// <summary>The row focused before.</summary>
		public int PrevFocusedRowHandle { get; private set; }

		/// <summary>The row focused now.</summary>
		public int FocusedRowHandle { get; private set; }
	}
}
