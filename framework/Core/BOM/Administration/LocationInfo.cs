namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a location.</summary>
	public class LocationInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }

		/// <inheritdoc/>
		public override string ToString()
		{
			return Name;
		}
	}
}
