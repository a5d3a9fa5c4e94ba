namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Data;
	using BrariVan.Core.DataAccess;

	/// <summary>Data of <see cref="BrariVanGrid.SaveGridDataChanges"/>: the changed rows to write, and the session to write them in.</summary>
	public class SaveGridDataChangesEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public SaveGridDataChangesEventArgs(DataTable changes, DBSession dbSession)
		{
			Changes = changes;
			DbSession = dbSession;
		}

		/// <summary>The changed rows (<see cref="BrariVanDataRow"/>s with their original and current values).</summary>
		public DataTable Changes { get; private set; }

		/// <summary>The session, in a transaction, to write the changes in.</summary>
		public DBSession DbSession { get; private set; }
	}
}
