/*
 * Converts between the stored "Connection" subsections and a dictionary of connection objects. The
 * base constructor reloads the section, and Reload calls OnLoaded, which rebuilds the dictionary
 * and decrypts passwords. SaveChanges calls OnSaving, which regenerates the subsections from the
 * dictionary and encrypts passwords before the XML is written.
 */
namespace BrariVan.Core.Configuration
{
	using BrariVan.Utility.Encryption;

	/// <summary>
	/// The database connections of the product, one subsection per connection (passwords encrypted).
	/// </summary>
	public class ConnectionInformationConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "ConnectionInformation";

		private const string ConnectionSection = "Connection";
		private ConnectionInformationDictionary _connections;

		/// <summary>Reads the stored connections.</summary>
		public ConnectionInformationConfiguration()
			: base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>The connections by name.</summary>
		public ConnectionInformationDictionary Connections
		{
			get { return _connections; }
			// Null becomes an empty dictionary so OnSaving can enumerate it; saving after that
			// removes every stored connection.
			set { _connections = value ?? new ConnectionInformationDictionary(); }
		}

		/// <inheritdoc/>
		protected override void OnLoaded()
		{
			_connections = new ConnectionInformationDictionary();
			foreach (ConfigurationSection s in Subsections)
			{
				if (s.Name != ConnectionSection)
					continue;
				ConnectionInformation c = new ConnectionInformation
				{
					Name = s.GetStringParameterValue("Name", true),
					Server = s.GetStringParameterValue("Server", true),
					Database = s.GetStringParameterValue("Database", true),
					User = s.GetStringParameterValue("User", true),
					Password = Decrypt(s.GetStringParameterValue("Password", true))
				};
				// A connection without a Name is keyed by the empty string, and a later subsection
				// with the same name, ignoring case, replaces an earlier one.
				_connections[c.Name ?? string.Empty] = c;
			}
		}

		/// <inheritdoc/>
		protected override void OnSaving()
		{
			// Old subsections are dropped first so a save neither duplicates connections nor keeps
			// deleted ones.
			RemoveSubsections(ConnectionSection);
			foreach (ConnectionInformation c in _connections.Values)
			{
				ConfigurationSection s = AddSubsection(ConnectionSection);
				s.SetParameterValue("Name", c.Name);
				s.SetParameterValue("Server", c.Server);
				s.SetParameterValue("Database", c.Database);
				s.SetParameterValue("User", c.User);
				s.SetParameterValue("Password", string.IsNullOrEmpty(c.Password) ? c.Password : ComponentEncryption.EncryptData(c.Password));
			}
		}

		private static string Decrypt(string password)
		{
			// Null and empty passwords pass through unchanged.
			return string.IsNullOrEmpty(password) ? password : ComponentEncryption.DecryptData(password);
		}
	}
}
