namespace BrariVan.Core.Localization
{
	/// <summary>Gives the text of a metadata id in the user's language.</summary>
	public interface ILocalizer
	{
		/// <summary>The text of <paramref name="metadataId"/> (a label).</summary>
		string this[int metadataId] { get; }

		/// <summary>The label text of <paramref name="metadataId"/>.</summary>
		string GetLabelLocalized(int metadataId);

		/// <summary>The text of <paramref name="metadataId"/> of the given kind.</summary>
		string GetLocalizedString(int metadataId, LocalizerDataType dataType);

		/// <summary>The text of <paramref name="metadataId"/> of the given kind, or <paramref name="defaultString"/> when there is none.</summary>
		string GetLocalizedString(int metadataId, LocalizerDataType dataType, string defaultString);
	}
}
