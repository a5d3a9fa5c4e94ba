namespace BrariVan.Application.Framework.WinForms
{
	using System.Collections;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;

	/// <summary>Reports the outcome of an action on several items: a description and a grid of one row per item.</summary>
	public class ActionOutcomeDialog : BrariVanDialog
	{
		private readonly BrariVanLabel _descriptionLabel = new BrariVanLabel();
		private readonly BrariVanGrid _outcomeGrid = new BrariVanGrid();
		private readonly IList _outcomes;

		/// <summary>
		/// Creates the dialog for <paramref name="outcomes"/> (one object per item); the grid keeps its settings under
		/// <paramref name="viewKey"/> and names its view <paramref name="tableName"/>.
		/// </summary>
		public ActionOutcomeDialog(string actionDescription, IList outcomes, string viewKey, string tableName)
		{
			_outcomes = outcomes;
			Text = actionDescription;
			_descriptionLabel.Text = actionDescription;
			_descriptionLabel.Dock = DockStyle.Top;
			_descriptionLabel.AutoSize = true;
			_descriptionLabel.Padding = new Padding(0, 0, 0, 8);
			_outcomeGrid.Dock = DockStyle.Fill;
			_outcomeGrid.ViewKey = viewKey;
			_outcomeGrid.ShowGroupPanel = false;
			ViewDefinition definition = new ViewDefinition();
			definition.TableName = tableName;
			_outcomeGrid.ViewDefinitions.Add(definition);
			DialogButtonBar buttonBar = new DialogButtonBar();
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.CancelButton.Visible = false;
			buttonBar.HelpButton.Visible = false;
			buttonBar.FormDefaultButtons = true;
			Controls.Add(_outcomeGrid);
			Controls.Add(_descriptionLabel);
			Controls.Add(buttonBar);
			Padding = new Padding(10);
			ClientSize = new System.Drawing.Size(520, 360);
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>Shows the outcomes.</summary>
		protected override void BindFormToData()
		{
			base.BindFormToData();
			_outcomeGrid.InitializeGrid(TDE.Credentials, _outcomes);
		}
	}
}
