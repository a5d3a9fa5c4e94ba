namespace BrariVan.Application.Framework.AOM
{
	/// <summary>
	/// The metadata ids of the texts of an entity search dialog (form title, labels, buttons).
	/// </summary>
	public class EntitySearchMetadata
	{
		/// <summary>Gets or sets the id of the form title.</summary>
		public int FormId { get; set; }

		/// <summary>Gets or sets the id of the description label.</summary>
		public int DescriptionLabelId { get; set; }

		/// <summary>Gets or sets the id of the search text box label.</summary>
		public int SearchTextBoxId { get; set; }

		/// <summary>Gets or sets the id of the search button.</summary>
		public int SearchButtonId { get; set; }

		/// <summary>Gets or sets the id of the "search in" combo box label.</summary>
		public int SearchInComboBoxId { get; set; }

		/// <summary>Gets or sets the id of the grid label.</summary>
		public int GridLabelId { get; set; }

		/// <summary>Gets or sets the id of the "new" button.</summary>
		public int NewButtinId { get; set; }

		/// <summary>Gets or sets the id of the accept button when an entity is picked.</summary>
		public int AcceptButtonIdForEntitySearch { get; set; }

		/// <summary>Gets or sets the id of the accept button in a module search.</summary>
		public int AcceptButtonIdForModuleSearch { get; set; }

		/// <summary>Gets or sets the id of the cancel button.</summary>
		public int CancelButtonId { get; set; }

		/// <summary>Gets or sets the id of the help button.</summary>
		public int HelpButtonId { get; set; }
	}
}
