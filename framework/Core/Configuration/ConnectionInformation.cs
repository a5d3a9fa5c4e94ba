namespace BrariVan.Core.Configuration
{
	/// <summary>
	/// How the product connects to one of its databases.
	/// </summary>
	public class ConnectionInformation
	{
		/// <summary>The connection's name.</summary>
		public string Name { get; set; }

		/// <summary>The database server.</summary>
		public string Server { get; set; }

		/// <summary>The database name.</summary>
		public string Database { get; set; }

		/// <summary>The database user.</summary>
		public string User { get; set; }

		/// <summary>The database user's password.</summary>
		public string Password { get; set; }
	}
}
