namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a department.</summary>
	public class DepartmentInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }

		/// <summary>The department number.</summary>
		public string Number { get; set; }

		/// <inheritdoc/>
		public override string ToString()
		{
			return Name;
		}
	}
}
