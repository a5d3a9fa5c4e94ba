namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A department of the organisation.</summary>
	public class Department : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }

		/// <summary>The department number.</summary>
		public string Number { get; set; }

		/// <summary>Free comments.</summary>
		public string Comments { get; set; }

		/// <summary>The location.</summary>
		public LocationInfo Location { get; set; }

		/// <summary>The full name of the user who heads the department.</summary>
		public string DepartmentHead { get; set; }

		/// <summary>The telephone number.</summary>
		public PhoneContact Phone { get; set; } = new PhoneContact();

		/// <summary>The fax number.</summary>
		public FaxContact Fax { get; set; } = new FaxContact();
	}
}
