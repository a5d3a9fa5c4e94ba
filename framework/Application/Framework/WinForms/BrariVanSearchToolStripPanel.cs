namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;

	/// <summary>
	/// The search tool strip of an explorer: a search text, the entity search items of the loaded modules, and a button
	/// that opens the chosen item's search dialog (ModuleSearchDialog) searching for the text.
	/// </summary>
	public class BrariVanSearchToolStripPanel : BrariVanToolStripPanel
	{
		#region Fields

		private readonly BrariVanToolStrip _toolStrip = new BrariVanToolStrip();
		private readonly ToolStripComboBox _itemComboBox = new ToolStripComboBox();
		private readonly ToolStripTextBox _searchTextBox = new SearchTextBox();

		#endregion

		/// <summary>Creates the panel; the tool strip's user settings are kept under <paramref name="settingsKey"/>.</summary>
		public BrariVanSearchToolStripPanel(string settingsKey)
		{
			_toolStrip.SettingsKey = settingsKey;
			_toolStrip.SaveSettings = true;
			_toolStrip.Text = "Search";
			_itemComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			_searchTextBox.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
					Search();
			};
			_toolStrip.Items.Add(_itemComboBox);
			_toolStrip.Items.Add(_searchTextBox);
			_toolStrip.Items.Add(new ToolStripButton("Search", null, delegate { Search(); }));
			foreach (ApplicationModule module in TDE.Modules.Values)
			{
				foreach (EntitySearchItem item in module.EntitySearchItems)
				{
					if (item.IsVisible && item.SearchCommand != null)
						_itemComboBox.Items.Add(item);
				}
			}
			if (_itemComboBox.Items.Count > 0)
				_itemComboBox.SelectedIndex = 0;
			Controls.Add(_toolStrip);
			_toolStrip.LoadComponentSettings();
		}

		/// <summary>The search tool strip.</summary>
		public override BrariVanToolStrip ToolStrip
		{
			get { return _toolStrip; }
		}

		private void Search()
		{
			EntitySearchItem item = _itemComboBox.SelectedItem as EntitySearchItem;
			if (item == null)
				return;
			new ModuleSearchDialog(item, _searchTextBox.Text).Show();
		}

		/// <summary>The search text box, of a fixed width (Mono's tool strip lays a text box out with none).</summary>
		private sealed class SearchTextBox : ToolStripTextBox
		{
			public override Size GetPreferredSize(Size constrainingSize)
			{
				return new Size(150, base.GetPreferredSize(constrainingSize).Height);
			}
		}

		/// <summary>Takes back and releases the tool strip.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				CleanupPanelResources();
			base.Dispose(disposing);
		}
	}
}
