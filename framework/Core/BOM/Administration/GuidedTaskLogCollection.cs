namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of GuidedTaskLog objects.</summary>
	public class GuidedTaskLogCollection : BOMCollection<GuidedTaskLog>
	{
		/// <summary>Creates an empty list.</summary>
		public GuidedTaskLogCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public GuidedTaskLogCollection(IEnumerable<GuidedTaskLog> items) : base(items) { }
	}
}
