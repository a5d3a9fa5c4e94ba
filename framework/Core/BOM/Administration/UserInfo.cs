namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a user.</summary>
	public class UserInfo : InfoObject
	{
		/// <summary>Creates an empty info object.</summary>
		public UserInfo() { }

		/// <summary>Creates an info object naming the user <paramref name="fullName"/> (id 0 until looked up).</summary>
		public UserInfo(string fullName)
		{
			FullName = fullName;
		}

		/// <summary>The full name.</summary>
		public string FullName { get; set; }

		/// <inheritdoc/>
		public override string ToString()
		{
			return FullName;
		}
	}
}
