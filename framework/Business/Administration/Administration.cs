namespace BrariVan.Business.Administration
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;

	using BrariVan.Business.Administration.Configuration;
	using BrariVan.Core.BOM;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// The administration service: reads, checks, saves and deletes the base data (technicians,
	/// users, departments, locations, vendors, networks, policies, user lookups, …) through a
	/// <see cref="DBSession"/>. Saves and deletes are queued in the caller's session; the caller
	/// writes them (SaveChanges, commit or close).
	/// </summary>
	public partial class Administration : IDisposable
	{
		#region Fields

		private static AdministrationConfigurationManager _configurationManager;

		private readonly SecurityCredentials _credentials;

		#endregion

		/// <summary>Creates the service for <paramref name="credentials"/> (see <see cref="AdministrationFactory"/>).</summary>
		internal Administration(SecurityCredentials credentials)
		{
			_credentials = credentials;
		}

		/// <summary>The administration configuration sections.</summary>
		public static AdministrationConfigurationManager ConfigurationManager
		{
			get { return _configurationManager ?? (_configurationManager = new AdministrationConfigurationManager()); }
		}

		/// <summary>Releases the service.</summary>
		public void Dispose()
		{
		}

		#region Helpers

		/// <summary>The <typeparamref name="T"/> whose id is <paramref name="id"/> (an int or its text), or null.</summary>
		private static T GetById<T>(DBSession session, object id) where T : class
		{
			return id == null ? null : session.Get<T>(System.Convert.ToInt32(id, CultureInfo.InvariantCulture));
		}

		/// <summary>The entity an info object describes.</summary>
		private static T ToEntity<T>(DBSession session, IBOMObject info) where T : class
		{
			return info == null ? null : session.Get<T>(info.Id);
		}

		/// <summary>Runs <paramref name="read"/> in a session of its own.</summary>
		private T Read<T>(Func<DBSession, T> read)
		{
			return Read(_credentials, read);
		}

		/// <summary>Runs <paramref name="read"/> in a session of its own opened with <paramref name="credentials"/>.</summary>
		private static T Read<T>(SecurityCredentials credentials, Func<DBSession, T> read)
		{
			DBSession session = DBSession.OpenNew(credentials);
			try
			{
				using (session = session.Connect())
					return read(session);
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>True if another stored <typeparamref name="T"/> than <paramref name="id"/> has <paramref name="value"/> (trimmed, case ignored).</summary>
		private bool IsDuplicate<T>(Func<T, string> field, string value, int id) where T : class, IBOMObject
		{
			return Read(s => s.Find<T>(o => o.Id != id && SameText(field(o), value)).Count > 0);
		}

		/// <summary>Trimmed texts equal, case ignored.</summary>
		private static bool SameText(string a, string b)
		{
			return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.CurrentCultureIgnoreCase);
		}

		#endregion
	}
}
