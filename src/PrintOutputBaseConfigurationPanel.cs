/*
 * Lets an administrator export a print-output report to a file, import an edited file as a
 * customized report, or go back to the default report. A report key and module name passed to the
 * public constructor identify the default report. The customized copy lives under a key built by
 * ReportingModule.GetCustomReportKey, and whether the shared ReportsRegistry holds that key
 * decides what export reads, whether import asks before overwriting, and how UpdateControls sets
 * the restore button and status label. Each button handler opens its own Reporting instance from
 * ReportingFactory with TDE.Credentials and disposes it after that one operation.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Reporting;
using BrariVan.Utility.Common.Logging;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class PrintOutputBaseConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        /// <summary>
        /// Ids passed to Localizer.GetLabelLocalized for the title, status texts and confirmation
        /// dialog; the title id is protected so derived panels can read it.
        /// </summary>
        protected const int PanelTitleMetadataId = 6866;
        private const int DefaultPrintOutputDescriptionLabelMetadataId = 6872;
        private const int CustomizedPrintOutputDescriptionLabelMetadataId = 6881;
        private const int ConfirmOverwriteDialogTextMetadataId = 6933;
        private const int ConfirmOverwriteDialogCaptionMetadataId = 6932;
        private const int PanelHelpContextId = 9005;

        #endregion

        #region Fields

        /// <summary>
        /// Set once by the public constructor and never changed; the custom key and every registry
        /// lookup are derived from it.
        /// </summary>
        private string _reportKey;
        private string _moduleName;

        #endregion

        #region Constructor

        /// <summary>
        /// Only reachable through this() in the public constructor, so controls always exist before
        /// the constructor body touches descriptionLabel.
        /// </summary>
        private PrintOutputBaseConfigurationPanel()
            : base()
        {
            InitializeComponent();
        }

        public PrintOutputBaseConfigurationPanel(string panelName, string moduleName, string reportKey, int panelDescriptionMetadataId)
            : this()
        {
            // This name is also what the explicit IConfigurationPanel.Name returns.
            base.Name = panelName;

            SmallIcon = PrintOutputIcon;
            LargeImage = Resources.PrintOutput_48;
            Title = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PanelTitleMetadataId);
            HelpContextId = PanelHelpContextId;

            _reportKey = reportKey;
            _moduleName = moduleName;

            // Gives descriptionLabel the caller's id; InitializeComponent registers that label
            // with Id -1.
            SetMetadataId(descriptionLabel, panelDescriptionMetadataId);
        }

        #endregion

        #region Properties

        protected string ReportKey
        {
            get { return _reportKey; }
        }

        protected string ModuleName
        {
            get { return _moduleName; }
        }

        /// <summary>
        /// Recomputed on every read from ReportKey, so it always matches the current default key.
        /// </summary>
        protected string CustomReportKey
        {
            get { return ReportingModule.GetCustomReportKey(ReportKey); }
        }

        /// <summary>
        /// Asks the registry on every read rather than caching, so callers see registry changes
        /// made by restore or import straight away.
        /// </summary>
        protected bool IsReportCustomized
        {
            get
            {
                return AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Contains(CustomReportKey);
            }
        }

        protected static System.Drawing.Icon PrintOutputIcon
        {
            get { return Resources.PrintOutput_16; }
        }

        #endregion

        #region IConfigurationPanel Members

        /// <summary>
        /// Restore and import write to the registry and database as soon as they run, so Save and
        /// Cancel have nothing pending to commit or undo.
        /// </summary>
        public void Save()
        {
        }

        public void Cancel()
        {
        }

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        #endregion

        #region Event Handlers

        private void exportReportButton_Click(object sender, System.EventArgs e)
        {
            OnExportReport();
        }

        private void importReportButton_Click(object sender, System.EventArgs e)
        {
            OnImportReport();
        }

        private void restoreDefaultOutputButton_Click(object sender, System.EventArgs e)
        {
            OnRestoreDefaults();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reached only through restoreDefaultOutputButton, which UpdateControls enables only while
        /// a customized report is registered. UpdateControls runs whether or not the user confirms.
        /// </summary>
        private void OnRestoreDefaults()
        {
            if (ConfirmOverwrite())
            {
                // remove the custom report from the registry first
                AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Remove(CustomReportKey, true);

                // then delete it from the database
                using (Reporting reporting = ReportingFactory.GetInstance(TDE.Credentials))
                {
                    reporting.DeleteReport(CustomReportKey, ReportSource.Database);
                }
            }

            UpdateControls();
        }

        private void OnExportReport()
        {
            // Read once so the suggested file name and the read source stay paired: customized
            // means CustomReportKey read from ReportSource.Database, otherwise ReportKey read from
            // ReportSource.File.
            bool isCustomized = IsReportCustomized;

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = AdministrationAddIn.Instance.ReportingModule.ReportFilterString;
                dlg.FileName = isCustomized ? CustomReportKey : ReportKey;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    using (Reporting reporting = ReportingFactory.GetInstance(TDE.Credentials))
                    {
                        reporting.SaveReportToFile(isCustomized? CustomReportKey : ReportKey, isCustomized? ReportSource.Database : ReportSource.File, dlg.FileName);
                    }
                }
            }
        }

        private void OnImportReport()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = AdministrationAddIn.Instance.ReportingModule.ReportFilterString;
                // The suggested name is always the default key, even when a customized copy
                // exists.
                dlg.FileName = ReportKey;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The default report's config is copied into the new entry, so without it
                    // import only logs an error and changes nothing.
                    if (AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Contains(ReportKey))
                    {
                        // Prompts only when a customized copy would be replaced; a first import
                        // goes ahead without asking.
                        if (!IsReportCustomized || ConfirmOverwrite())
                        {
                            IReportConfig reportConfig = AdministrationAddIn.Instance.ReportingModule.ReportsRegistry[ReportKey];

                            using (Reporting reporting = ReportingFactory.GetInstance(TDE.Credentials))
                            {
                                // The file bytes are stored before the registry is touched, so if
                                // reading the file or AddReport fails, the registry is left as it was.
                                reporting.AddReport(CustomReportKey, ReportSource.Database, System.IO.File.ReadAllBytes(dlg.FileName));

                                // Clears any existing custom entry so the Add below registers the
                                // freshly built config.
                                if (AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Contains(CustomReportKey))
                                {
                                    AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Remove(CustomReportKey, true);
                                }

                                // The custom entry reads from ReportSource.Database, where
                                // AddReport just stored the bytes, and copies title, owner and
                                // four flags from the default config.
                                IReportConfig overrideReportConfig = reporting.CreateReportConfig(ReportType.PrintOutput, ReportSource.Database, CustomReportKey,
                                    reportConfig.NonLocalizedTitle, reportConfig.Owner);
                                overrideReportConfig.IsLocalizable = reportConfig.IsLocalizable;
                                overrideReportConfig.SupportsGridFilter = reportConfig.SupportsGridFilter;
                                overrideReportConfig.UsesColumnMapping = reportConfig.UsesColumnMapping;
                                overrideReportConfig.UsesRowLevelSecurity = reportConfig.UsesRowLevelSecurity;

                                AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Add(overrideReportConfig, true);
                            }
                        }
                    }
                    else
                    {
                        // Only a log entry is written; the user sees no message.
                        BrariVan.Utility.Common.Logging.Log.Error(
                            String.Format("Report {0} was not found in the ReportsRegistry.", ReportKey));
                    }
                }

                // Runs even when the file dialog is cancelled, refreshing the button and label
                // from the registry.
                UpdateControls();
            }
        }

        /// <summary>
        /// Displays a dialog to the user to confirm an override/overwrite operation.
        /// </summary>
        /// <returns>True if the user agrees to overwrite.</returns>
        private bool ConfirmOverwrite()
        {
            return MessageBox.Show(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ConfirmOverwriteDialogTextMetadataId),
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ConfirmOverwriteDialogCaptionMetadataId),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// UpdateControls needs the reporting registry, so it is skipped while TDE is not running
        /// and the controls keep their designer state.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
                       
            if(TDE.IsRunning)
            {
            // make sure the controls are correctly enabled when the panel is loaded
            UpdateControls();
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
                      
            // Forces a layout pass after each resize so the top-docked labels and group boxes are
            // arranged again for the new width.
            PerformLayout();
        }

        /// <summary>
        /// Two states only: with a customized report the restore button is enabled and the
        /// customized text shown; otherwise the button is disabled and the default text shown.
        /// </summary>
        private void UpdateControls()
        {
            if (IsReportCustomized)
            {
                restoreDefaultOutputButton.Enabled = true;
                currentOutputDescriptionLabel.Label = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(CustomizedPrintOutputDescriptionLabelMetadataId);
            }
            else
            {
                restoreDefaultOutputButton.Enabled = false;
                currentOutputDescriptionLabel.Label = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DefaultPrintOutputDescriptionLabelMetadataId);
            }
        }

        #endregion

        #region Clean-up

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call; on the finalizer
            // path only the base class runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.importReportGroupBox = new BrariVanGroupBox();
            this.importReportButtonPanel = new System.Windows.Forms.Panel();
            this.importReportButton = new BrariVanButton();
            this.importReportDescriptionLabel = new BrariVanResizableLabel();
            this.exportReportGroupBox = new BrariVanGroupBox();
            this.exportReportButtonPanel = new System.Windows.Forms.Panel();
            this.exportReportButton = new BrariVanButton();
            this.exportReportDescriptionLabel = new BrariVanResizableLabel();
            this.currentOutputGroupBox = new BrariVanGroupBox();
            this.restoreDefaultOutputButtonPanel = new System.Windows.Forms.Panel();
            this.restoreDefaultOutputButton = new BrariVanButton();
            this.currentOutputDescriptionLabel = new BrariVanResizableLabel();
            this.descriptionLabel = new BrariVanResizableLabel();
            this.spacerPanel1 = new System.Windows.Forms.Panel();
            this.spacerPanel3 = new System.Windows.Forms.Panel();
            this.spacerPanel2 = new System.Windows.Forms.Panel();
            this.spacerPanel4 = new System.Windows.Forms.Panel();
            this.importReportGroupBox.SuspendLayout();
            this.importReportButtonPanel.SuspendLayout();
            this.exportReportGroupBox.SuspendLayout();
            this.exportReportButtonPanel.SuspendLayout();
            this.currentOutputGroupBox.SuspendLayout();
            this.restoreDefaultOutputButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // importReportGroupBox
            // 
            this.importReportGroupBox.AutoSize = true;
            this.importReportGroupBox.Controls.Add(this.importReportButtonPanel);
            this.importReportGroupBox.Controls.Add(this.importReportDescriptionLabel);
            this.importReportGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.importReportGroupBox.Location = new System.Drawing.Point(0, 272);
            this.importReportGroupBox.Name = "importReportGroupBox";
            this.importReportGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.importReportGroupBox.Size = new System.Drawing.Size(468, 94);
            this.importReportGroupBox.TabIndex = 6;
            this.importReportGroupBox.TabStop = false;
            this.importReportGroupBox.Text = "Use a Customized Report File";
            // 
            // importReportButtonPanel
            // 
            this.importReportButtonPanel.Controls.Add(this.importReportButton);
            this.importReportButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.importReportButtonPanel.Location = new System.Drawing.Point(10, 49);
            this.importReportButtonPanel.Name = "importReportButtonPanel";
            this.importReportButtonPanel.Size = new System.Drawing.Size(448, 35);
            this.importReportButtonPanel.TabIndex = 2;
            // 
            // importReportButton
            // 
            this.importReportButton.AutoSize = true;
            this.importReportButton.Location = new System.Drawing.Point(0, 10);
            this.importReportButton.MinimumSize = new System.Drawing.Size(126, 23);
            this.importReportButton.Name = "importReportButton";
            this.importReportButton.Size = new System.Drawing.Size(126, 23);
            this.importReportButton.TabIndex = 1;
            this.importReportButton.Text = "Import Report";
            this.importReportButton.UseVisualStyleBackColor = true;
            this.importReportButton.Click += new System.EventHandler(this.importReportButton_Click);
            // 
            // importReportDescriptionLabel
            // 
            this.importReportDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.importReportDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.importReportDescriptionLabel.IsRequired = false;
            this.importReportDescriptionLabel.Location = new System.Drawing.Point(10, 23);
            this.importReportDescriptionLabel.Name = "importReportDescriptionLabel";
            this.importReportDescriptionLabel.Size = new System.Drawing.Size(448, 26);
            this.importReportDescriptionLabel.TabIndex = 0;
            this.importReportDescriptionLabel.Text = "After you have modified and saved the exported Crystal Report file, you must impor" +
                "t it to replace the existing file with your new customized version.";
            // 
            // exportReportGroupBox
            // 
            this.exportReportGroupBox.AutoSize = true;
            this.exportReportGroupBox.Controls.Add(this.exportReportButtonPanel);
            this.exportReportGroupBox.Controls.Add(this.exportReportDescriptionLabel);
            this.exportReportGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.exportReportGroupBox.Location = new System.Drawing.Point(0, 163);
            this.exportReportGroupBox.Name = "exportReportGroupBox";
            this.exportReportGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.exportReportGroupBox.Size = new System.Drawing.Size(468, 94);
            this.exportReportGroupBox.TabIndex = 4;
            this.exportReportGroupBox.TabStop = false;
            this.exportReportGroupBox.Text = "Create a Customizable Report File";
            // 
            // exportReportButtonPanel
            // 
            this.exportReportButtonPanel.Controls.Add(this.exportReportButton);
            this.exportReportButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.exportReportButtonPanel.Location = new System.Drawing.Point(10, 49);
            this.exportReportButtonPanel.Name = "exportReportButtonPanel";
            this.exportReportButtonPanel.Size = new System.Drawing.Size(448, 35);
            this.exportReportButtonPanel.TabIndex = 2;
            // 
            // exportReportButton
            // 
            this.exportReportButton.AutoSize = true;
            this.exportReportButton.Location = new System.Drawing.Point(0, 10);
            this.exportReportButton.MinimumSize = new System.Drawing.Size(126, 23);
            this.exportReportButton.Name = "exportReportButton";
            this.exportReportButton.Size = new System.Drawing.Size(126, 23);
            this.exportReportButton.TabIndex = 1;
            this.exportReportButton.Text = "Export Report";
            this.exportReportButton.UseVisualStyleBackColor = true;
            this.exportReportButton.Click += new System.EventHandler(this.exportReportButton_Click);
            // 
            // exportReportDescriptionLabel
            // 
            this.exportReportDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.exportReportDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.exportReportDescriptionLabel.IsRequired = false;
            this.exportReportDescriptionLabel.Location = new System.Drawing.Point(10, 23);
            this.exportReportDescriptionLabel.Name = "exportReportDescriptionLabel";
            this.exportReportDescriptionLabel.Size = new System.Drawing.Size(448, 26);
            this.exportReportDescriptionLabel.TabIndex = 0;
            this.exportReportDescriptionLabel.Text = "To customize the print output you must first export the Crystal Report to a file " +
                "that can be modified using the Crystal Report editor.";
            // 
            // currentOutputGroupBox
            // 
            this.currentOutputGroupBox.AutoSize = true;
            this.currentOutputGroupBox.Controls.Add(this.restoreDefaultOutputButtonPanel);
            this.currentOutputGroupBox.Controls.Add(this.currentOutputDescriptionLabel);
            this.currentOutputGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.currentOutputGroupBox.Location = new System.Drawing.Point(0, 54);
            this.currentOutputGroupBox.Name = "currentOutputGroupBox";
            this.currentOutputGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.currentOutputGroupBox.Size = new System.Drawing.Size(468, 94);
            this.currentOutputGroupBox.TabIndex = 2;
            this.currentOutputGroupBox.TabStop = false;
            this.currentOutputGroupBox.Text = "Current Output";
            // 
            // restoreDefaultOutputButtonPanel
            // 
            this.restoreDefaultOutputButtonPanel.Controls.Add(this.restoreDefaultOutputButton);
            this.restoreDefaultOutputButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.restoreDefaultOutputButtonPanel.Location = new System.Drawing.Point(10, 49);
            this.restoreDefaultOutputButtonPanel.Name = "restoreDefaultOutputButtonPanel";
            this.restoreDefaultOutputButtonPanel.Size = new System.Drawing.Size(448, 35);
            this.restoreDefaultOutputButtonPanel.TabIndex = 2;
            // 
            // restoreDefaultOutputButton
            // 
            this.restoreDefaultOutputButton.AutoSize = true;
            this.restoreDefaultOutputButton.Location = new System.Drawing.Point(0, 10);
            this.restoreDefaultOutputButton.Name = "restoreDefaultOutputButton";
            this.restoreDefaultOutputButton.Size = new System.Drawing.Size(126, 23);
            this.restoreDefaultOutputButton.TabIndex = 1;
            this.restoreDefaultOutputButton.Text = "Restore Default Output";
            this.restoreDefaultOutputButton.UseVisualStyleBackColor = true;
            this.restoreDefaultOutputButton.Click += new System.EventHandler(this.restoreDefaultOutputButton_Click);
            // 
            // currentOutputDescriptionLabel
            // 
            this.currentOutputDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.currentOutputDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.currentOutputDescriptionLabel.IsRequired = false;
            this.currentOutputDescriptionLabel.Location = new System.Drawing.Point(10, 23);
            this.currentOutputDescriptionLabel.Name = "currentOutputDescriptionLabel";
            this.currentOutputDescriptionLabel.Size = new System.Drawing.Size(448, 26);
            this.currentOutputDescriptionLabel.TabIndex = 0;
            this.currentOutputDescriptionLabel.Text = "You are currently using a customized Crystal Report for your print output. You can" +
                " continue modifying this report using the export/import process or revert to the" +
                " original default output.";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(468, 39);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Whenever you choose to print a single work order\'s contents, the print output is " +
                "generated from a Crystal Report. You can modify this Crystal Report to customize" +
                " the appearance of the print output.";
            // 
            // spacerPanel1
            // 
            this.spacerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacerPanel1.Location = new System.Drawing.Point(0, 39);
            this.spacerPanel1.Name = "spacerPanel1";
            this.spacerPanel1.Size = new System.Drawing.Size(468, 15);
            this.spacerPanel1.TabIndex = 1;
            // 
            // spacerPanel3
            // 
            this.spacerPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacerPanel3.Location = new System.Drawing.Point(0, 257);
            this.spacerPanel3.Name = "spacerPanel3";
            this.spacerPanel3.Size = new System.Drawing.Size(468, 15);
            this.spacerPanel3.TabIndex = 5;
            // 
            // spacerPanel2
            // 
            this.spacerPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacerPanel2.Location = new System.Drawing.Point(0, 148);
            this.spacerPanel2.Name = "spacerPanel2";
            this.spacerPanel2.Size = new System.Drawing.Size(468, 15);
            this.spacerPanel2.TabIndex = 3;
            // 
            // spacerPanel4
            // 
            this.spacerPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacerPanel4.Location = new System.Drawing.Point(0, 366);
            this.spacerPanel4.Name = "spacerPanel4";
            this.spacerPanel4.Size = new System.Drawing.Size(468, 0);
            this.spacerPanel4.TabIndex = 7;
            // 
            // PrintOutputBaseConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spacerPanel4);
            this.Controls.Add(this.importReportGroupBox);
            this.Controls.Add(this.spacerPanel3);
            this.Controls.Add(this.exportReportGroupBox);
            this.Controls.Add(this.spacerPanel2);
            this.Controls.Add(this.currentOutputGroupBox);
            this.Controls.Add(this.spacerPanel1);
            this.Controls.Add(this.descriptionLabel);
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "importReportGroupBox", Id = 6878, ThisComponent = this.importReportGroupBox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "importReportButton", Id = 6880, ThisComponent = this.importReportButton });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "importReportDescriptionLabel", Id = 6879, ThisComponent = this.importReportDescriptionLabel });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "exportReportGroupBox", Id = 6875, ThisComponent = this.exportReportGroupBox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "exportReportButton", Id = 6877, ThisComponent = this.exportReportButton });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "exportReportDescriptionLabel", Id = 6876, ThisComponent = this.exportReportDescriptionLabel });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "currentOutputGroupBox", Id = 6873, ThisComponent = this.currentOutputGroupBox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "restoreDefaultOutputButton", Id = 6874, ThisComponent = this.restoreDefaultOutputButton });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "currentOutputDescriptionLabel", Id = DefaultPrintOutputDescriptionLabelMetadataId, ThisComponent = this.currentOutputDescriptionLabel });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "descriptionLabel", Id = -1, ThisComponent = this.descriptionLabel });
            this.Name = "PrintOutputBaseConfigurationPanel";
            this.Size = new System.Drawing.Size(468, 418);
            this.ConsolidateMetadataIds();
            this.importReportGroupBox.ResumeLayout(false);
            this.importReportButtonPanel.ResumeLayout(false);
            this.importReportButtonPanel.PerformLayout();
            this.exportReportGroupBox.ResumeLayout(false);
            this.exportReportButtonPanel.ResumeLayout(false);
            this.exportReportButtonPanel.PerformLayout();
            this.currentOutputGroupBox.ResumeLayout(false);
            this.restoreDefaultOutputButtonPanel.ResumeLayout(false);
            this.restoreDefaultOutputButtonPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        /// <summary>
        /// InitializeComponent adds these to Controls in reverse of their on-screen order, because
        /// among top-docked controls the one added last is placed highest; descriptionLabel is
        /// added last and sits at the top.
        /// </summary>
        private Framework.WinForms.BrariVanResizableLabel descriptionLabel;
        private Framework.WinForms.BrariVanGroupBox currentOutputGroupBox;
        private Framework.WinForms.BrariVanGroupBox exportReportGroupBox;
        private Framework.WinForms.BrariVanGroupBox importReportGroupBox;
        private Framework.WinForms.BrariVanResizableLabel currentOutputDescriptionLabel;
        private Framework.WinForms.BrariVanButton restoreDefaultOutputButton;
        private Framework.WinForms.BrariVanResizableLabel exportReportDescriptionLabel;
        private Framework.WinForms.BrariVanButton exportReportButton;
        private Framework.WinForms.BrariVanResizableLabel importReportDescriptionLabel;
        private Framework.WinForms.BrariVanButton importReportButton;
        private System.Windows.Forms.Panel spacerPanel1;
        private System.Windows.Forms.Panel spacerPanel3;
        private System.Windows.Forms.Panel spacerPanel2;
        /// <summary>
        /// Each button sits in its own top-docked panel so the button keeps its own size instead of
        /// stretching across the group box.
        /// </summary>
        private System.Windows.Forms.Panel restoreDefaultOutputButtonPanel;
        private System.Windows.Forms.Panel importReportButtonPanel;
        private System.Windows.Forms.Panel exportReportButtonPanel;
        /// <summary>
        /// Added first and so docked lowest, below the import group box, with zero height.
        /// </summary>
        private System.Windows.Forms.Panel spacerPanel4;
    }
}
