/*
 * Edits one ReportSchedule. The constructor stores the schedule and loads its recurrence.
 * PostApplyMetadata registers the report-parameter and e-mail validators and fills in the
 * time-zone text. BindFormToData fills the report lookup and then binds the schedule to
 * reportScheduleBindingSource. Picking a report copies its title and key onto the schedule. Save
 * copies the recurrence back from recurrenceControl before the base save. IsFormValid adds
 * operating-hours warnings and sets _validationErrorHandled, which ShowValidationErrorDialog reads
 * to skip the base error dialog. Persist then writes the schedule through the reporting service in
 * the same DBSession.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraGrid.Columns;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Business.Administration;
    using BrariVan.Core.BOM.Reporting;
    using BrariVan.Core.Configuration;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Utility.Common;
    using Configuration = Core.Configuration.Configuration;

    /// <summary>
    /// The <see cref="ReportScheduleDialog" /> class provides a
    /// dialog interface for the user to create or modify <see cref="ReportSchedule" />
    /// objects.
    /// </summary>
    public partial class ReportScheduleDialog : BrariVanDialog
    {
        /// <summary>
        /// These two names are used both as grid column fields and as DisplayMember, so they must
        /// match the anonymous-type properties Title and Module built by the query in
        /// ConfigureSelectReportControls.
        /// </summary>
        private const string ReportNamePropertyName = "Title";
        private const string ModuleNamePropertyName = "Module";

        /// <summary>
        /// Metadata ids looked up through Localizer for the dialog caption, column captions,
        /// validator messages and the operating-hours prompts.
        /// </summary>
        private const int EditScheduleCaptionMetadataId = 9067;
        private const int CreateScheduleCaptionMetadataId = 9068;
        private const int TimeZoneTextMetadataId = 9069;
        private const int ReportNameColumnMetadataId = 9070;
        private const int ModuleNameColumnMetadataId = 9071;
        private const int ReportRequiresParametersErrorMetadataId = 9072;
        private const int EmailAddressRequiredErrorMetadataId = 9073;
        private const int ScheduleValidationMessageCaptionMetadataId = 9074;
        private const int TimeRangeIsOutsideOfTheOperatingHoursValidationMessageMetadataId = 9075;
        private const int TimeIsOutsideOfTheOperatingHoursValidationMessageMetadataId = 9076;
        private const int TimeOnTheLastDayOfTheMonthValidationMessageMetadataId = 9077;

        private readonly ReportSchedule _reportSchedule;
        private readonly EditableObjectChangeType _editableObjectChangeType;
        /// <summary>
        /// Set by IsFormValid and read by ShowValidationErrorDialog. When true, the user has
        /// already been told why the save stops, or has declined a warning.
        /// </summary>
        private bool _validationErrorHandled;

        /// <summary>
        /// Created in PostApplyMetadata and null before then, so every handler that calls Validate
        /// checks for null first.
        /// </summary>
        private CustomValidator _reportRequiresParametersValidator;
        private CustomValidator _emailAddressRequiredValidator;

        private ModuleProxyList _modules;
        /// <summary>
        /// Kept after ConfigureSelectReportControls so the EditValueChanged handler can resolve a
        /// selected key back to its ReportProxy.
        /// </summary>
        private ReportProxyList _reports;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportScheduleDialog" /> class.
        /// </summary>
        /// <param name="editableObject">The report schedule.</param>
        /// <param name="editableObjectChangeType">Type of the editable object change.</param>        
        public ReportScheduleDialog(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
            this.InitializeComponent();

            _reportSchedule = (ReportSchedule) editableObject;
            _editableObjectChangeType = editableObjectChangeType;

            // For a new schedule the recurrence control keeps its own default pattern. Either way,
            // Save writes the control's Recurrence back to the schedule.
            if (_editableObjectChangeType != EditableObjectChangeType.Add)
            {
                recurrenceControl.Recurrence = _reportSchedule.Recurrence;
            }

            recurrenceControl.ParentBrariVanForm = this;
            // A non-administrator may create a schedule but may only view an existing one. For
            // example, a non-admin opening an Edit gets ReadOnly true, and a non-admin doing an
            // Add gets false.
            ReadOnly = !TDE.Security.IsAdministrator() && editableObjectChangeType != EditableObjectChangeType.Add;

            // The caption is "edit caption - create caption" when adding, otherwise "edit caption
            // - " followed by the schedule's Id.
            Text = string.Format("{0} - {1}", Localizer[EditScheduleCaptionMetadataId],
                                 editableObjectChangeType == EditableObjectChangeType.Add ? Localizer[CreateScheduleCaptionMetadataId] :
                                 _reportSchedule.Id.ToString());
        }

        /// <summary>
        /// This method allows a derived class to do work after the component is bound and metadata is applied.
        /// </summary>
        protected override void PostApplyMetadata()
        {
            base.PostApplyMetadata();

            // Apply NullValuesEntered flags manually since the component is nested in a BrariVanLabeledControl
            firstOccurrenceDateTimePicker.DateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;

            // The parameter check is attached to the report lookup and the address check to the To
            // box. Both handlers read the schedule object, not the controls.
            _reportRequiresParametersValidator = ValidatorManager.RegisterCustomValidator(this, selectedReportGridLookUpEdit, ReportRequiresParametersErrorMetadataId,
                                                                                          ReportRequiresParameters_Validating);
            _emailAddressRequiredValidator = ValidatorManager.RegisterCustomValidator(this, toAddressTextBox, EmailAddressRequiredErrorMetadataId,
                                                                                      EmailAddressRequired_Validating);
            // Re-runs the required-address check on every text change of the To box.
            toAddressTextBox.TextBox.TextChanged += AddressTextBoxOnTextChanged;
            ValidatorManager.Register(new EmailFieldValidator(this), toAddressTextBox);

            // The localized text is expected to contain a {0} placeholder for the server time-zone
            // name. The configuration object is disposed as soon as the name is read.
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                timeZoneLabel.Text = string.Format(Localizer[TimeZoneTextMetadataId], configuration.GetBrariVanServerTimeZoneName());
            }
        }

        /// <summary>
        /// Binds the form to the data.
        /// </summary>
        protected override void BindFormToData()
        {
            base.BindFormToData();

            // The lookup has no data binding in the designer. Its rows and initial selection are
            // set here, and its value reaches the schedule only through
            // selectedReportGridLookUpEdit_EditValueChanged.
            ConfigureSelectReportControls();

            reportScheduleBindingSource.DataSource = _reportSchedule;
        }

        private void EmailAddressRequired_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // Invalid only when To, Cc and Bcc are all empty. Cc and Bcc are not on this form, so
            // an address entered in any of them through the More dialog satisfies the check.
            if (string.IsNullOrEmpty(_reportSchedule.ToAddress) && string.IsNullOrEmpty(_reportSchedule.CcAddress) &&
                string.IsNullOrEmpty(_reportSchedule.BccAddress))
            {
                e.ValidationStatus = ControlValidationStatus.Invalid;
            }
        }

        private void ConfigureSelectReportControls()
        {
            _modules = new ModuleProxyList(TDE.Modules);
            _reports = new ReportProxyList(AdministrationAddIn.Instance.ReportingModule.ReportsRegistry);

            var titleField = selectedReportGridLookUpEdit.Properties.View.Columns.AddField(ReportNamePropertyName);
            titleField.VisibleIndex = 0;
            titleField.Caption = Localizer.GetLabelLocalized(ReportNameColumnMetadataId);

            var moduleField = selectedReportGridLookUpEdit.Properties.View.Columns.AddField(ModuleNamePropertyName);
            moduleField.VisibleIndex = 1;
            moduleField.Caption = Localizer.GetLabelLocalized(ModuleNameColumnMetadataId);

            selectedReportGridLookUpEdit.Properties.View.OptionsView.ShowAutoFilterRow = true;

            // Inner join: a report whose Owner matches no module Name is dropped, and only
            // Standard reports are listed. Each row exposes Title, Key and the module's
            // DisplayName as Module.
            var query = from report in _reports
                        join module in _modules on report.Owner equals module.Name
                        where report.ReportType == Business.Reporting.ReportType.Standard 
                        select new { report.Title, report.Key, Module = module.DisplayName };

            var reportModuleAssociations = query.ToList();

            selectedReportGridLookUpEdit.DataSource = reportModuleAssociations;
            selectedReportGridLookUpEdit.Properties.DisplayMember = ReportNamePropertyName;
            // The lookup's value is the report key, so SelectedValue and the schedule's ReportKey
            // hold the same kind of string.
            selectedReportGridLookUpEdit.Properties.ValueMember = "Key";

            // When adding, no report is preselected and ReportKey stays as the new schedule holds
            // it.
            if (_editableObjectChangeType != EditableObjectChangeType.Add)
            {
                selectedReportGridLookUpEdit.SelectedValue = _reportSchedule.ReportKey;
            }
        }

        private void selectedReportGridLookUpEdit_EditValueChanged(object sender, EventArgs eventArgs)
        {
            if (selectedReportGridLookUpEdit != null)
            {
                // A null or empty selection leaves the schedule's previous ReportKey and
                // ReportTitle untouched.
                string selectedReportKey = (string) selectedReportGridLookUpEdit.SelectedValue;

                if (!string.IsNullOrEmpty(selectedReportKey))
                {
                    // Keys shown in the lookup all come from _reports, so this lookup is expected
                    // to find a match. First throws if it does not.
                    ReportProxy report = _reports.First(r => r.Key == selectedReportKey);

                    _reportSchedule.ReportTitle = report.Title;
                    _reportSchedule.ReportKey = report.Key;
                }
            }

            // Null while InitializeComponent and BindFormToData run before PostApplyMetadata, so
            // early value changes skip validation.
            if (_reportRequiresParametersValidator != null)
            {
                _reportRequiresParametersValidator.Validate();
            }
        }

        private void ReportRequiresParameters_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // With no report chosen this check passes. The empty selection is handled later in
            // IsFormValid.
            if (_reportSchedule != null && !string.IsNullOrEmpty(_reportSchedule.ReportKey))
            {
                bool reportHasParameters = DoesReportHaveParameters(_reportSchedule.ReportKey);
                if (reportHasParameters)
                {
                    e.ValidationStatus = ControlValidationStatus.Invalid;
                }
            }
        }

        private bool DoesReportHaveParameters(string reportKey)
        {
            // Fetches the report config from the registry by key. The reporting instance is
            // disposed once the count has been read.
            Business.Reporting.IReportConfig report = AdministrationAddIn.Instance.ReportingModule.ReportsRegistry[reportKey];
            using (Business.Reporting.Reporting reporting = Business.Reporting.ReportingFactory.GetInstance(TDE.Credentials))
            {
                // Any non-zero parameter count marks the report as needing parameters, which makes
                // the validator Invalid.
                return reporting.GetReportParameterCount(report, true) != 0;
            }
        }

        /// <summary>
        /// Saves this form.
        /// </summary>
        /// <returns>
        /// True if successful, false otherwise.
        /// </returns>
        public override bool Save()
        {
            // The recurrence is not data-bound, so it must be copied onto the schedule before
            // base.Save or edits in recurrenceControl would be lost.
            _reportSchedule.Recurrence = recurrenceControl.Recurrence;
            return base.Save();
        }

        /// <summary>
        /// Saves the edits to the database.
        /// </summary>
        public override void Persist()
        {
            base.Persist();

            // Runs after the base persist and reuses its DBSession for the schedule write.
            AdministrationAddIn.Instance.ReportingModule.Service.PersistReportSchedule(DBSession, _reportSchedule);
        }

        /// <summary>
        /// Shows the validation error dialog.
        /// </summary>
        public override void ShowValidationErrorDialog()
        {
            // Skipped when IsFormValid already ended the save through a declined prompt or a
            // missing report, so no second error dialog appears.
            if (!_validationErrorHandled)
            {
                base.ShowValidationErrorDialog();
            }
        }

        protected override bool IsFormValid()
        {
            // The extra checks run only when the base validation passes. The flag is reset on
            // every call so a previous refusal does not linger.
            bool isFormValid = base.IsFormValid();

            _validationErrorHandled = false;

            if (isFormValid)
            {
                // A missing report key or title makes the form invalid without the base error
                // dialog. The operating-hours prompts below still run.
                if (string.IsNullOrEmpty(_reportSchedule.ReportKey) || string.IsNullOrEmpty(_reportSchedule.ReportTitle))
                {
                    _validationErrorHandled = true;
                }

                OperatingScheduleConfiguration operatingScheduleConfiguration = Business.Administration.Administration.ConfigurationManager.GetOperatingScheduleConfiguration(TDE.Credentials);
                // Each result maps to one warning prompt. Answering Yes or OK accepts that
                // warning. No or Cancel marks the error as handled and blocks the save.
                List<ScheduleValidator.ValidationResult> validationResults = ScheduleValidator.Validate(_reportSchedule, operatingScheduleConfiguration);

                foreach (ScheduleValidator.ValidationResult validationResult in validationResults)
                {
                    switch (validationResult)
                    {
                        case ScheduleValidator.ValidationResult.ScheduleTimeRangeOutsideOfOperatingHours:
                            if (MessageBox.Show(Localizer.GetLabelLocalized(TimeRangeIsOutsideOfTheOperatingHoursValidationMessageMetadataId),
                                                Localizer.GetLabelLocalized(ScheduleValidationMessageCaptionMetadataId),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                _validationErrorHandled = true;
                            }
                            break;
                        case ScheduleValidator.ValidationResult.TimeIsOutsideOfTheOperatingHours:
                            if (MessageBox.Show(Localizer.GetLabelLocalized(TimeIsOutsideOfTheOperatingHoursValidationMessageMetadataId),
                                                Localizer.GetLabelLocalized(ScheduleValidationMessageCaptionMetadataId),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                _validationErrorHandled = true;
                            }
                            break;
                        case ScheduleValidator.ValidationResult.TimeOnTheLastDayOfTheMonthIsOutsideOfTheScheduleTimeRange:
                            // The message is formatted with the recurrence Periodicity. Unlike the
                            // other two prompts, this one offers OK and Cancel.
                            if (MessageBox.Show(string.Format(Localizer.GetLabelLocalized(TimeOnTheLastDayOfTheMonthValidationMessageMetadataId), _reportSchedule.Recurrence.Periodicity),
                                                Localizer.GetLabelLocalized(ScheduleValidationMessageCaptionMetadataId),
                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                            {
                                _validationErrorHandled = true;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Any handled case turns a base-valid form into an invalid one.
                if (_validationErrorHandled)
                {
                    isFormValid = false;
                }
            }

            return isFormValid;
        }

        private void AddressTextBoxOnTextChanged(object sender, EventArgs eventArgs)
        {
            if (_emailAddressRequiredValidator != null)
            {
                _emailAddressRequiredValidator.Validate();
            }
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        /// <summary>
        /// The More dialog edits the same schedule object directly. After OK the address check is
        /// re-run, since Cc or Bcc may now satisfy it.
        /// </summary>
        private void moreButton_Click(object sender, EventArgs e)
        {
            using (DeliveryOptionsDialog dialog = new DeliveryOptionsDialog(_reportSchedule))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (_emailAddressRequiredValidator != null)
                    {
                        _emailAddressRequiredValidator.Validate();
                    }
                }
            }
        }
    }
}
