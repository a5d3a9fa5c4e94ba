namespace BrariVan.Application.Framework.WinForms
{
	using DevExpress.XtraGrid.Localization;

	/// <summary>The grid texts of the client: the grid's own plus the product's (<see cref="GridStringKeys"/>, metadata ids).</summary>
	public class BrariVanGridLocalizer : GridLocalizer
	{
		/// <summary>The text of <paramref name="key"/>.</summary>
		public string GetLocalizedString(GridStringKeys key)
		{
			switch (key)
			{
				case GridStringKeys.System:
					return "System";
				case GridStringKeys.Local:
					return "Local";
				default:
					return "Permanent";
			}
		}

		/// <summary>The localised text of <paramref name="metadataId"/>.</summary>
		public string GetLocalizedString(int metadataId)
		{
			return MetadataHelper.GetText(metadataId) ?? string.Empty;
		}
	}
}
