namespace BrariVan.Application.Framework.WinForms
{
	using System;

	/// <summary>Data of <see cref="BrariVanGrid.SelectedRowChanged"/>: the row now focused.</summary>
	public class RowChangedEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public RowChangedEventArgs(int rowHandle)
		{
			RowHandle = rowHandle;
		}

		/// <summary>The handle of the focused row; negative when no data row is focused.</summary>
		public int RowHandle { get; private set; }
	}
}
