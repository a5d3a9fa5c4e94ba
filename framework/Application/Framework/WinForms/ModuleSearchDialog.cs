/*
 * Builds a search window around one EntitySearchItem and carries out each action through that
 * item's commands, executed with the dialog as sender. Search passes the trimmed text to the
 * search command and loads the result into the grid. New passes the same trimmed text to the
 * create command as the entity name. A double-click converts the focused grid row into an info
 * object and hands it to the edit command.
 */
namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;

	/// <summary>
	/// Searches the entities of one <see cref="EntitySearchItem"/>: its search command lists the matches of the typed
	/// text, a double-click opens a match (row conversion, then edit command) and New runs its create command with the
	/// dialog as sender (the created entity opens modeless).
	/// </summary>
	public class ModuleSearchDialog : BrariVanDialog
	{
		#region Fields

		private readonly EntitySearchItem _entitySearchItem;
		private readonly TextBox _searchTextBox = new TextBox { Dock = DockStyle.Fill };
		private readonly BrariVanGrid _resultsGrid = new BrariVanGrid { Dock = DockStyle.Fill };

		#endregion

		/// <summary>Creates the dialog that searches <paramref name="entitySearchItem"/> (for <paramref name="searchText"/> at once when given).</summary>
		public ModuleSearchDialog(EntitySearchItem entitySearchItem, string searchText = null)
		{
			_searchTextBox.Text = searchText;
			// With initial text, the search waits for Load, so it runs only after the constructor
			// has finished building the grid and its view definition.
			if (!string.IsNullOrEmpty(searchText))
				Load += delegate { Search(); };
			_entitySearchItem = entitySearchItem;
			Text = entitySearchItem.DisplayName;
			Button searchButton = new Button { Text = "Search", Dock = DockStyle.Right };
			// New is disabled when there is no create command, and CreateEntity depends on that
			// because it does not check for one.
			Button newButton = new Button { Text = "New...", Dock = DockStyle.Right, Enabled = entitySearchItem.CreateCommand != null };
			Panel searchPanel = new Panel { Dock = DockStyle.Top, Height = 26 };
			searchPanel.Controls.Add(_searchTextBox);
			searchPanel.Controls.Add(searchButton);
			searchPanel.Controls.Add(newButton);
			searchButton.Click += delegate { Search(); };
			newButton.Click += delegate { CreateEntity(); };
			_resultsGrid.DoubleClick += delegate { OpenEntity(); };
			_resultsGrid.ViewDefinitions.Add(new ViewDefinition { TableName = entitySearchItem.GridTableName });
			// The grid is added before the panel so docking places the top panel first and the
			// filling grid takes the remaining space.
			Controls.Add(_resultsGrid);
			Controls.Add(searchPanel);
			AcceptButton = searchButton;
			Padding = new Padding(8);
			ClientSize = new System.Drawing.Size(560, 380);
		}

		private void Search()
		{
			SearchCommand command = _entitySearchItem.SearchCommand;
			if (command == null)
				return;
			using (new WaitCursor())
			{
				command.Data = _searchTextBox.Text.Trim();
				command.Execute(this);
			}
			DataSet results = command.Result as DataSet;
			// A DataSet with tables gives its first table; any other non-null result goes to the
			// grid unchanged, and a null result leaves the earlier rows shown.
			object rows = results != null && results.Tables.Count > 0 ? (object)results.Tables[0] : command.Result;
			if (rows != null)
				_resultsGrid.InitializeGrid(TDE.Credentials, rows);
		}

		private void CreateEntity()
		{
			CreateEntityCommand command = _entitySearchItem.CreateCommand;
			command.EntityName = _searchTextBox.Text.Trim();
			command.Execute(this);
		}

		private void OpenEntity()
		{
			GetEntityFromDataRowCommand conversion = _entitySearchItem.DataRowConversionCommand;
			// Only a DataRowView at the focused handle counts, so a double-click with no data row
			// focused does nothing.
			DataRowView row = _resultsGrid.ActiveView.GetRow(_resultsGrid.ActiveView.FocusedRowHandle) as DataRowView;
			OpenLookupTableEntityCommand edit = _entitySearchItem.EditCommand as OpenLookupTableEntityCommand;
			if (conversion == null || row == null || edit == null)
				return;
			conversion.Data = row.Row;
			conversion.Execute(this);
			// When the conversion gives no entity, the edit command is not run.
			if (conversion.Result == null)
				return;
			edit.InfoObject = conversion.Result;
			edit.Execute(this);
		}
	}
}
