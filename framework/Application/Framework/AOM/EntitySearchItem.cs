namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.Generic;
	using System.Drawing;

	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Core.Security;

	/// <summary>
	/// An entity kind the entity search offers: its texts and grid, and the names of the module
	/// commands that search, convert a result row, create and open such entities.
	/// </summary>
	public class EntitySearchItem
	{
		/// <summary>Gets or sets the key (usually the entity type's full name).</summary>
		public string Key { get; set; }

		/// <summary>Gets or sets the module whose commands are named.</summary>
		public ApplicationModule Module { get; set; }

		/// <summary>Gets or sets whether the item is offered in the "search in" list.</summary>
		public bool IsVisible { get; set; }

		/// <summary>Gets or sets the localised name.</summary>
		public string DisplayName { get; set; }

		/// <summary>Gets or sets the image.</summary>
		public Image Image { get; set; }

		/// <summary>Gets or sets the name of the <see cref="SearchCommand"/>.</summary>
		public string SearchCommandName { get; set; }

		/// <summary>Gets or sets the name of the <see cref="GetEntityFromDataRowCommand"/>.</summary>
		public string DataRowConversionCommandName { get; set; }

		/// <summary>Gets or sets the name of the <see cref="CreateEntityCommand"/>.</summary>
		public string CreateCommandName { get; set; }

		/// <summary>Gets or sets the name of the command that opens an entity.</summary>
		public string EditCommandName { get; set; }

		/// <summary>Gets or sets the texts of the search dialog.</summary>
		public EntitySearchMetadata EntitySearchMetadata { get; set; }

		/// <summary>Gets or sets the table name of the result grid.</summary>
		public string GridTableName { get; set; }

		/// <summary>Gets or sets the view key of the result grid.</summary>
		public string GridViewKey { get; set; }

		/// <summary>Gets or sets the result grid's column widths by column name.</summary>
		public Dictionary<string, int> ColumnWidths { get; set; }

		/// <summary>Gets or sets the operation that allows creating an entity from the search.</summary>
		public AddOnTheFlySecurableOperation AddOnTheFlySecurableOperation { get; set; }

		/// <summary>Gets the search command of <see cref="Module"/>, or null.</summary>
		public SearchCommand SearchCommand
		{
			get { return GetCommand(SearchCommandName) as SearchCommand; }
		}

		/// <summary>Gets the row conversion command of <see cref="Module"/>, or null.</summary>
		public GetEntityFromDataRowCommand DataRowConversionCommand
		{
			get { return GetCommand(DataRowConversionCommandName) as GetEntityFromDataRowCommand; }
		}

		/// <summary>Gets the create command of <see cref="Module"/>, or null.</summary>
		public CreateEntityCommand CreateCommand
		{
			get { return GetCommand(CreateCommandName) as CreateEntityCommand; }
		}

		/// <summary>Gets the open command of <see cref="Module"/>, or null.</summary>
		public ApplicationCommand EditCommand
		{
			get { return GetCommand(EditCommandName); }
		}

		/// <summary>Returns the display name.</summary>
		public override string ToString()
		{
			return DisplayName;
		}

		private ApplicationCommand GetCommand(string name)
		{
			return Module == null || name == null ? null : Module.Commands[name];
		}
	}
}
