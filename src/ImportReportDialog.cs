/*
 * Lets the user pick a report file in a file picker and type a title, and exposes both as
 * properties. Picking a file keeps the full path, shows only the file name with the path as a
 * tooltip, and re-runs validation. The custom validator asks the reporting module's service
 * whether that name is acceptable and otherwise fails with a localized message. Each title edit is
 * copied into SelectedReportTitle. Accept hands off to SaveAndClose.
 */
using System;
using System.Windows.Forms;
using System.IO;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class ImportReportDialog : BrariVanDialog
    {
        #region Constants

        /// <summary>
        /// Localized label whose text is formatted with the filter text returned by the service.
        /// </summary>
        private const int SelectedReportFileErrorId = 6401;

        #endregion

        #region Fields

        private string _selectedReportFile;
        private string _selectedReportTitle;

        #endregion

        #region Constructors

        public ImportReportDialog() : base()
        {
            InitializeComponent();

            // The title is read only through this handler, so SelectedReportTitle stays null until
            // the user types.
            this.reportTitleTextBox.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
            this.selectReportDialog.Filter = AdministrationAddIn.Instance.ReportingModule.ReportFilterString;

            // The validator checks the displayed file name, not the full path.
            ValidatorManager.RegisterCustomValidator(this, this.reportFileNameTextBox, -1, fileNameValidator_Validating);
        }

        #endregion
        #region Properties

        public string SelectedReportFile
        {
            get { return _selectedReportFile; }
            set
            {
                _selectedReportFile = value;
                // A path like C:\r\a.rpt shows as a.rpt, while the full path stays in the field
                // and the tooltip.
                this.reportFileNameTextBox.Text = Path.GetFileName(value);
                this.reportFileNameTextBox.SetToolTip(value);
            }
        }

        public string SelectedReportTitle
        {
            get { return _selectedReportTitle; }
            set { _selectedReportTitle = value; }
        }

        #endregion
        #region Eventhandlers

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            SelectedReportTitle = this.reportTitleTextBox.TextBox.Text;
        }

        private void browseButtonClick(object sender, EventArgs e)
        {
            if (this.selectReportDialog.ShowDialog() == DialogResult.OK)
            {
                SelectedReportFile = this.selectReportDialog.FileName;
                // Validates at once, so an unsupported name is flagged before Accept is pressed.
                this.reportFileNameTextBox.ValidateChildren();
            }
        }

        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            return (IsDirty);
        }

        private void importReportDialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void importReportDialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        private void fileNameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // An empty box passes, and the box is read-only, so it is empty only until a file is
            // picked.
            if (!String.IsNullOrEmpty(this.reportFileNameTextBox.Text))
            {
                string selectedReportFile = this.reportFileNameTextBox.Text;
                string filterText;
                if (!AdministrationAddIn.Instance.ReportingModule.Service.IsValidReportFileName
                    (selectedReportFile, out filterText))
                {
                    string message = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(SelectedReportFileErrorId);
                    ((BrariVan.Application.Framework.WinForms.BaseValidator)sender).ErrorMessage = string.Format(message, filterText);
                    e.ValidationStatus = ControlValidationStatus.Failure;
                }
            }
        }

        #endregion
    }
}
