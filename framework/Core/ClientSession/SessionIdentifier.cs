namespace BrariVan.Core.ClientSession
{
	/// <summary>Identifies a client session: the id of its record in the session table.</summary>
	public class SessionIdentifier
	{
		/// <summary>Creates the identifier.</summary>
		public SessionIdentifier(int id)
		{
			Id = id;
		}

		/// <summary>The session's id.</summary>
		public int Id { get; private set; }
	}
}
