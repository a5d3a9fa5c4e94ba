namespace BrariVan.Application.Framework.AOM.Database
{
	using System;

	using BrariVan.Core.DataAccess;

	/// <summary>
	/// Runs a read in a new, connected session of the signed-in technician and closes it.
	/// </summary>
	public static class DatabaseSessionScope
	{
		/// <summary>Returns what <paramref name="read"/> reads in a new session.</summary>
		public static T Run<T>(Func<DBSession, T> read)
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					return read(session);
				}
			}
			finally
			{
				session.Close();
			}
		}
	}
}
