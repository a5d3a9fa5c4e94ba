namespace BrariVan.Application.Framework.WinForms
{
	using System;

	/// <summary>Data of <see cref="BrariVanGrid.GridDataChanged"/>: the rows were loaded again.</summary>
	public class GridDataChangedEventArgs : EventArgs
	{
		/// <summary>Creates the event data for the reloaded row ids (null: every row).</summary>
		public GridDataChangedEventArgs(int[] ids)
		{
			Ids = ids;
		}

		/// <summary>The ids of the reloaded rows; null when every row was reloaded.</summary>
		public int[] Ids { get; private set; }
	}
}
