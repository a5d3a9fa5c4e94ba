namespace BrariVan.Core.Localization
{
	/// <summary>The kind of metadata a text is read from; a text may be given per kind in the metadata file.</summary>
	public enum LocalizerDataType
	{
		/// <summary>Labels of controls, columns and menu items.</summary>
		Label,
		/// <summary>Messages shown to the user.</summary>
		Message,
		/// <summary>Other user interface texts.</summary>
		UserInterface,
		/// <summary>Texts of the server components.</summary>
		Server,
		/// <summary>Texts of the product itself.</summary>
		BrariVan,
		/// <summary>Miscellaneous texts.</summary>
		Misc,
		/// <summary>Any other text.</summary>
		Other
	}
}
