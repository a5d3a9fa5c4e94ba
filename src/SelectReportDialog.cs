/*
 * A dialog that lists one module's standard reports that support grid filtering, lets the user
 * pick one, and returns a clone of it through ReportConfig. The constructor stores the module
 * name, reads the localized System and Local captions, and shows the browse grid's filter text.
 * PreBindFormToData rebuilds the grid with the module filter, and BindFormToData reapplies that
 * filter and retitles printing reports as "(Default)". View event handlers replace ReportSource
 * values with the localized captions in cells, in the filter popup and in the filter panel. They
 * also keep ReportingCommand's selection in step with the focused row. Double-click, Enter and the
 * accept button all copy the focused report.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Reporting;
using BrariVan.Utility.Common;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// Dialog used to select a standard report for a module.
	/// </summary>
	public class SelectReportDialog : BrariVanDialog
	{
		private const string TypeColumnName = "ReportType";
		private const string TitleColumnName = "Title";
		private const string PrintingTypeName = "Printing";
		private const string DefaultPrintReport = "(Default)";
		/// <summary>
		/// Format template in which {0} is the module name; for example, module "Sales" gives
		/// [Owner] = 'Sales' And [ReportType] = 'Standard' And [SupportsGridFilter] = true.
		/// </summary>
		private const string reportFilter = "[Owner] = '{0}' And [ReportType] = 'Standard' And [SupportsGridFilter] = true";

		/// <summary>
		/// These hold the localized captions for ReportSource.Local and ReportSource.System, and
		/// stay null when TDE is not running.
		/// </summary>
		private string _local;
		private string _system;
		private BrariVanLabel formLabel;
		private DialogButtonBar dialogButtonBar1;
		private BrariVanGrid reportsGrid;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVanLabel gridFilterLabel;
		private TableLayoutOrganizer tableLayoutOrganizer1;
		/// <summary>
		/// This field is null until a report is chosen, then holds the result of Clone on the
		/// focused row's report.
		/// </summary>
		private IReportConfig _config;
		private string _moduleName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public SelectReportDialog(string moduleName)
		{
			_moduleName = moduleName;

			// Required for Win Form Designer support
			InitializeComponent();

			// Only while TDE is running does the dialog hook double-click, load the captions and
			// read the browse grid filter.
			if (TDE.IsRunning)
			{
				reportsGrid.DoubleClick += new EventHandler(reportsGrid_DoubleClick);

				// A BrariVanGridLocalizer is installed when needed, because the casts below rely on
				// it to get the System and Local strings.
				if (!(GridLocalizer.Active is BrariVanGridLocalizer))
					GridLocalizer.Active = new BrariVanGridLocalizer();

				_system = (GridLocalizer.Active as BrariVanGridLocalizer).GetLocalizedString(GridStringKeys.System);
				_local = (GridLocalizer.Active as BrariVanGridLocalizer).GetLocalizedString(GridStringKeys.Local);

				// When the explorer's browse grid is not a BrariVanGrid, the label keeps its
				// designer text.
				BrariVanGrid grid = TDE.ActiveExplorer.BrowseGrid as BrariVanGrid;

				if (grid != null)
				{
					if (!ValueUtility.IsEmptyOrNullString(grid.ActiveFilterDisplayString))
					{
						this.gridFilterLabel.Text = grid.ActiveFilterDisplayString;
					}
					else
					{
						this.gridFilterLabel.Text = string.Empty;
					}
				}
			}
		}

		public IReportConfig ReportConfig
		{
			get
			{
				return _config;
			}
			set
			{
				_config = value;
			}
		}

		protected override void PreBindFormToData()
		{
			SetupGrid();
		}

		protected override void BindFormToData()
		{
			//the grid does not recognize these properties of a DB view so we'll set it ourselves
			reportsGrid.ActiveViewDefinition.Filter = String.Format(reportFilter, _moduleName);

			//It is not easily possible to change the custom column display text without changing the raw data, so we need to do this manually.
			RenameDefaultReport();
		}

		/// <summary>
		/// Writes "(Default)" into the Title cell of every data row whose ReportType is "Printing",
		/// which changes the row data and not only how it is displayed.
		/// </summary>
		private void RenameDefaultReport()
		{
			BrariVanGridView reportsView = reportsGrid.ActiveView;
			GridColumn typeColumn = reportsView.Columns.ColumnByFieldName(TypeColumnName);
			GridColumn titleColumn = reportsView.Columns.ColumnByFieldName(TitleColumnName);

			for (int row = 0; row < reportsView.DataRowCount; row++)
			{
				// Calling Equals on the constant means a null cell value fails the test instead of
				// throwing.
				if (PrintingTypeName.Equals(reportsView.GetRowCellValue(row, typeColumn)))
				{
					reportsView.SetRowCellValue(row, titleColumn, DefaultPrintReport);
				}
			}
		}

		private void SetupGrid()
		{
			// Handlers are detached before the grid is finalized and rebuilt, and reattached at
			// the end, so repeated calls never subscribe twice.
			UnBindViewEvents();

			reportsGrid.FinalizeGrid();
			// Focus and selection are cleared before reinitializing, so no row from the old data
			// counts as chosen.
			reportsGrid.ActiveView.FocusedRowHandle = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
			reportsGrid.ActiveView.ClearSelection();

			//the grid does not recognize these properties of a DB view so we'll set it ourselves
			reportsGrid.ActiveViewDefinition.Filter = String.Format(reportFilter, _moduleName);

			reportsGrid.InitializeGrid(TDE.Credentials, AdministrationAddIn.Instance.ReportingModule.ReportsRegistry);

			// Syncs the shared selection with the focus left after initialization, before
			// FocusedRowChanged is hooked again.
			UpdateCommandState();

			BindViewEvents();
		}

		/// <summary>
		/// Clears both shared selection values first, then sets them only when the focused handle
		/// is a data row whose ReportProxy key is in the reports registry; an invalid handle, a
		/// non-data row or an unknown key leaves both null.
		/// </summary>
		private void UpdateCommandState()
		{
			ReportingCommand.SelectedReport = null;
			ReportingCommand.SelectedReportProxy = null;

			if (reportsGrid.IsDataRow(reportsGrid.ActiveView.FocusedRowHandle))
			{
				ReportProxy rowData = reportsGrid.ActiveView.GetRow(reportsGrid.ActiveView.FocusedRowHandle) as ReportProxy;
				if (rowData != null && AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Contains(rowData.Key))
				{
					IReportConfig config = AdministrationAddIn.Instance.ReportingModule.ReportsRegistry[rowData.Key];

					ReportingCommand.SelectedReport = config;
					ReportingCommand.SelectedReportProxy = rowData;
				}
			}
		}

		/// <summary>
		/// This list must match BindViewEvents handler for handler, or a handler would stay
		/// attached or be added twice.
		/// </summary>
		private void UnBindViewEvents()
		{
			reportsGrid.ActiveView.CustomDrawCell -= new RowCellCustomDrawEventHandler(ActiveView_CustomDrawCell);
			reportsGrid.ActiveView.ShowFilterPopupListBox -= new FilterPopupListBoxEventHandler(ActiveView_ShowFilterPopupListBox);
			reportsGrid.ActiveView.CustomDrawFilterPanel -= new CustomDrawObjectEventHandler(ActiveView_CustomDrawFilterPanel);
			reportsGrid.ActiveView.FocusedRowChanged -= new FocusedRowChangedEventHandler(ActiveViewFocuseRowChanged);
		}

		private void BindViewEvents()
		{
			reportsGrid.ActiveView.CustomDrawCell += new RowCellCustomDrawEventHandler(ActiveView_CustomDrawCell);
			reportsGrid.ActiveView.ShowFilterPopupListBox += new FilterPopupListBoxEventHandler(ActiveView_ShowFilterPopupListBox);
			reportsGrid.ActiveView.CustomDrawFilterPanel += new CustomDrawObjectEventHandler(ActiveView_CustomDrawFilterPanel);
			reportsGrid.ActiveView.FocusedRowChanged += new FocusedRowChangedEventHandler(ActiveViewFocuseRowChanged);
		}

		private void OnReportSelected()
		{
			// If the focused row is not an IReportConfig, ReportConfig keeps whatever value it
			// held before.
			IReportConfig report = reportsGrid.ActiveView.GetRow(reportsGrid.ActiveView.FocusedRowHandle) as IReportConfig;
			if (report != null)
				ReportConfig = (IReportConfig)report.Clone();
		}

		private void SelectReportAndClose()
		{
			// The selection is copied before the result is set and the dialog closes.
			OnReportSelected();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void ActiveView_CustomDrawFilterPanel(object sender, CustomDrawObjectEventArgs e)
		{
			GridFilterPanelInfoArgs args = (GridFilterPanelInfoArgs)e.Info;

			if (args != null)
			{
				string displayText = reportsGrid.ActiveView.FormattedFilter(false, true);

				// Quoted enum names in the filter text are swapped for quoted captions; for
				// example, '[ReportSource] = 'Local'' becomes the same text with _local inside the
				// quotes.
				displayText = displayText.Replace(String.Format("'{0}'", ReportSource.System), String.Format("'{0}'", _system));
				displayText = displayText.Replace(String.Format("'{0}'", ReportSource.Local), String.Format("'{0}'", _local));

				args.DisplayText = displayText;

				//Set new width according to the filter text length
				int filterTextWidth = e.Appearance.CalcTextSize(e.Graphics, args.DisplayText, Int32.MaxValue).ToSize().Width + 50;
				args.TextBounds = new Rectangle(args.TextBounds.Location, new Size(filterTextWidth, args.TextBounds.Height));

				//Re-set position of the MRU button.
				Rectangle oldMRUButtonBounds = args.MRUButtonInfo.Bounds;
				args.MRUButtonInfo.Bounds = new Rectangle(filterTextWidth, oldMRUButtonBounds.Top, oldMRUButtonBounds.Width, oldMRUButtonBounds.Height);
			}
		}

		private void ActiveView_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
		{
			foreach (object obj in e.ComboBox.Items)
			{
				if (obj is FilterItem)
				{
					FilterItem item = (FilterItem)obj;
					// Filter popup items whose text equals an enum name are relabeled in place
					// with the localized caption.
					if (item.Text == ReportSource.System.ToString())
					{
						item.Text = _system;
					}
					else if (item.Text == ReportSource.Local.ToString())
					{
						item.Text = _local;
					}
				}
			}

		}

		private void ActiveView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			// ReportSource cells show the localized caption; Title cells of Printing rows always
			// show "(Default)", whatever title is stored.
			if (e.Column.FieldName.Equals("ReportSource"))
			{
				ReportSource source = (ReportSource)e.CellValue;
				if (source == ReportSource.System)
				{
					e.DisplayText = _system;
				}
				else if (source == ReportSource.Local)
				{
					e.DisplayText = _local;
				}
			}

			if (e.Column.FieldName.Equals(TitleColumnName))
			{
				GridColumn typeColumn = reportsGrid.ActiveView.Columns.ColumnByFieldName(TypeColumnName);

				string type = reportsGrid.GetRowCellValue(e.RowHandle, typeColumn).AsString;

				if (PrintingTypeName.Equals(type))
				{
					e.DisplayText = DefaultPrintReport;
				}
			}
		}

		private void ActiveViewFocuseRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			UpdateCommandState();
		}

		private void reportsGrid_DoubleClick(object sender, EventArgs e)
		{
			this.SelectReportAndClose();
		}

		private void reportsGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Handled is set so the grid does no further processing of Enter after the dialog
				// closes.
				e.Handled = true;
				this.SelectReportAndClose();
			}
		}

		private void dialogButtonBar1_AcceptButtonClick(object sender, System.EventArgs e)
		{
			// The accept button only copies the selection; the dialog result comes from the
			// AcceptResult set in InitializeComponent.
			OnReportSelected();
		}

		private void dialogButtonBar1_CancelButtonClick(object sender, System.EventArgs e)
		{
			// Cancel leaves ReportConfig as it was.
			this.Close();
		}

		private void dialogButtonBar1_HelpButtonClick(object sender, System.EventArgs e)
		{
			this.Help();
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer8 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer9 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer10 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.formLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.reportsGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.gridFilterLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formLabel
            // 
            this.formLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formLabel.AutoSize = true;
            this.formLabel.Location = new System.Drawing.Point(0, 0);
            this.formLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.formLabel.Name = "formLabel";
            this.formLabel.Size = new System.Drawing.Size(612, 13);
            this.formLabel.TabIndex = 0;
            this.formLabel.Text = "Select the report you wish to view.";
            // 
            // reportsGrid
            // 
            this.reportsGrid.AllowColumnMenu = false;
            this.reportsGrid.AllowFiltering = false;
            this.reportsGrid.AllowPreviewing = false;
            this.reportsGrid.AllowViewManagement = false;
            this.reportsGrid.AutoSaveViews = false;
            this.reportsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportsGrid.Location = new System.Drawing.Point(0, 46);
            this.reportsGrid.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            metadataContainer8.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer8.MetadataIds.Add(metadataLinkableContainer1);
            this.reportsGrid.MetadataIds.Add(metadataContainer8);
            this.reportsGrid.MultiSelect = false;
            this.reportsGrid.Name = "reportsGrid";
            this.reportsGrid.Renderer.Source = null;
            this.reportsGrid.SaveSettings = true;
            this.reportsGrid.ShowAutoFilterRow = false;
            this.reportsGrid.ShowGroupPanel = false;
            this.reportsGrid.ShowIndicator = false;
            this.reportsGrid.ShowStatus = true;
            this.reportsGrid.Size = new System.Drawing.Size(612, 334);
            this.reportsGrid.TabIndex = 2;
            viewDefinition1.TableName = "AllReports";
            this.reportsGrid.ViewDefinitions.Add(viewDefinition1);
            this.reportsGrid.ViewKey = "SelectReport.ReportsGrid";
            this.reportsGrid.ViewManagementType = BrariVan.Application.Framework.WinForms.ViewManagementType.Default;
            this.reportsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.reportsGrid_KeyDown);
            this.reportsGrid.ConsolidateMetadataIds();
            // 
            // gridFilterLabel
            // 
            this.gridFilterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridFilterLabel.AutoSize = true;
            this.gridFilterLabel.Location = new System.Drawing.Point(0, 23);
            this.gridFilterLabel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.gridFilterLabel.Name = "gridFilterLabel";
            this.gridFilterLabel.Size = new System.Drawing.Size(612, 13);
            this.gridFilterLabel.TabIndex = 1;
            this.gridFilterLabel.Text = "[grid filter]";
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(10, 390);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 3849;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 3851;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 3850;
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf1);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar1.Size = new System.Drawing.Size(617, 53);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.dialogButtonBar1_HelpButtonClick);
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.dialogButtonBar1_CancelButtonClick);
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar1_AcceptButtonClick);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.formLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.reportsGrid, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gridFilterLabel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(617, 380);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // SelectReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar1);
            this.FormMetadataId = 3847;
            this.HelpContextId = 0x2328;
            metadataLeaf4.ComponentName = "formLabel";
            metadataLeaf4.Id = 3848;
            metadataLeaf4.ThisComponent = this.formLabel;
            metadataContainer9.ComponentName = "BrariVanGrid";
            metadataContainer9.MetadataIds.Add(metadataContainer8);
            metadataContainer9.ThisComponent = this.reportsGrid;
            metadataLeaf5.ComponentName = "gridFilterLabel";
            metadataLeaf5.Id = -1;
            metadataLeaf5.ThisComponent = this.gridFilterLabel;
            metadataContainer10.ComponentName = "DialogButtonBar";
            metadataContainer10.MetadataIds.Add(metadataLeaf1);
            metadataContainer10.MetadataIds.Add(metadataLeaf2);
            metadataContainer10.MetadataIds.Add(metadataLeaf3);
            metadataContainer10.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataContainer9);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataContainer10);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "SelectReportDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "SelectReportDialog";
            ((System.Configuration.IPersistComponentSettings)this.reportsGrid).LoadComponentSettings();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
