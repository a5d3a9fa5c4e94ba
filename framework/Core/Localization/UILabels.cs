namespace BrariVan.Core.Localization
{
	/// <summary>Metadata ids of common user interface labels.</summary>
	public enum UILabels
	{
		/// <summary>"Phone".</summary>
		LblPhone = 90101
	}
}
