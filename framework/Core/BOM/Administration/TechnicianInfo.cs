namespace BrariVan.Core.BOM.Administration
{
	using BrariVan.Core.BOM;

	/// <summary>The list form of a technician.</summary>
	public class TechnicianInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }

		/// <summary>The sign-in name.</summary>
		public string Login { get; set; }

		/// <summary>The e-mail address.</summary>
		public EmailContact Email { get; set; }
	}
}
