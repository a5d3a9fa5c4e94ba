/*
 * Edits one DepartmentNumber object in a dialog. The constructor keeps the object and makes the
 * form read-only unless the user is an administrator or the object is new. BindFormToData then
 * points the binding source at it, and PostBindFormToData registers a validator that rejects a
 * non-blank number the administration service reports as a duplicate. Accept, Cancel and Help go
 * to the base dialog's SaveAndClose, CancelAndClose and Help. Persist writes the object through
 * the service with the dialog's DBSession, and NotifyEditableObjectChanged passes the same object
 * to the module's DepartmentNumberChanged event.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.UI;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.TechnicianClient.AddIn;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Search;
    using BrariVan.Framework.ErrorHandling;
    
    
    /// <summary>
    /// Summary description for DepartmentNumberDialog.
    /// </summary>
    public partial class DepartmentNumberDialog : BrariVan.Application.Framework.WinForms.BrariVanDialog {
        
#region Fields
        /// <summary>
        /// Message id given to ValidatorManager.RegisterCustomValidator together with the
        /// duplicate-number handler.
        /// </summary>
        private const int DepartmentNumberNotUniqueErrorMessageId = 1357;

        /// <summary>
        /// The object passed to the base constructor. It is bound to the form, its Id is used in
        /// the duplicate check, and it is persisted and carried in the change event.
        /// </summary>
        private DepartmentNumber _departmentNumber;

        private System.ComponentModel.IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private BrariVanLabel descriptionLabel;

        private BrariVanLabeledTextBox departmentNoTextBox;

        private DialogButtonBar dialogButtonBar;

        private TableLayoutOrganizer tableLayoutOrganizer1;

        /// <summary>
        /// Typed to DepartmentNumber in InitializeComponent and given the real instance in
        /// BindFormToData. The text box binds its Text to Number with OnValidation, so edits reach
        /// the object only when the text box validates.
        /// </summary>
        private BindingSource departmentNumberBindingSource;
#endregion

#region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DepartmentNumberDialog"/> class.
        /// </summary>
        /// <param name="departmentNumber">The department number to show.</param>
        public DepartmentNumberDialog(DepartmentNumber departmentNumber, EditableObjectChangeType editableObjectChangeType) :
                base(departmentNumber, editableObjectChangeType) {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            //
            // Insert any additional constructor code below this line
            //
            _departmentNumber = departmentNumber;

            // Enforce our read only rule.
            bool readOnly = !(TDE.Security.IsAdministrator() || (editableObjectChangeType == EditableObjectChangeType.New));
            // A non-administrator opening an existing number gets a read-only form; the same user
            // opening a New one can edit it.
            this.ReadOnly = readOnly;
        }

#endregion

#region Methods
        /// <summary>
        /// Runs the base binding first, then swaps the binding source from the design-time type to
        /// the actual instance.
        /// </summary>
        protected override void BindFormToData() {
            base.BindFormToData();

            // Bind the DepartmentNumber controls.
            this.departmentNumberBindingSource.DataSource = this._departmentNumber;
        }

        /// <summary>
        /// Registers the validator after the base post-binding step, once the text box is already
        /// bound to the instance.
        /// </summary>
        protected override void PostBindFormToData() {
            base.PostBindFormToData();

            // Register the custom validator for the Department Number text box.
            ValidatorManager.RegisterCustomValidator(this, this.departmentNoTextBox,
                DepartmentNumberDialog.DepartmentNumberNotUniqueErrorMessageId,
                new CustomValidator.ValidatingEventHandler(this.departmentNoValidator_Validating));
        }

        /// <summary>
        /// Leaves ValidationStatus unchanged unless the trimmed text is non-blank and the service
        /// reports it as a duplicate. For example, " 12 " is checked as "12", and an empty box
        /// passes without a service call.
        /// </summary>
        private void departmentNoValidator_Validating(object sender, ValidatingCancelEventArgs e) {
            // Blank numbers skip the lookup; the current Id is passed so an edited number is not
            // reported as a duplicate of itself.
            string number = this.departmentNoTextBox.Text.Trim();
            if (number != String.Empty && AdministrationAddIn.Instance.AdministrationModule.Service.IsDuplicateDepartmentNumber(number, this._departmentNumber.Id)) {
                // Marks the field Invalid; the message shown is the one registered under
                // DepartmentNumberNotUniqueErrorMessageId.
                e.ValidationStatus = ControlValidationStatus.Invalid;
            }
        }

        /// <summary>
        /// Department-number-specific error codes for save and close, returned in place of the base
        /// dialog's.
        /// </summary>
        protected override ErrorCode SaveErrorCode {
            get {
                return AdministrationModuleErrorCode.SaveDepartmentNumber;
            }
        }

        protected override ErrorCode CloseErrorCode {
            get {
                return AdministrationModuleErrorCode.CloseDepartmentNumber;
            }
        }

        /// <summary>
        /// The base step runs first, then the service writes the object using this dialog's
        /// DBSession.
        /// </summary>
        public override void Persist() {
            base.Persist();

            AdministrationAddIn.Instance.AdministrationModule.Service.PersistDepartmentNumber(this.DBSession, this._departmentNumber);
        }

        // Raises the department number changed event with the changes.
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType) {
            // Listeners get the same instance the form edited, together with the change type
            // passed in.
            base.NotifyEditableObjectChanged(editableObjectChangeType);
            DepartmentNumberChangeEventArgs e = new DepartmentNumberChangeEventArgs(this._departmentNumber, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.DepartmentNumberChanged(this, e);
        }
#endregion

#region EventHandlers
        /// <summary>
        /// The button bar has CausesValidation off, so moving focus to it does not by itself raise
        /// the text box's Validating event.
        /// </summary>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e) {
            this.SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e) {
            this.CancelAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e) {
            this.Help();
        }
#endregion
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The components container owns the binding source and the layout organizer, because
            // both were created with it in InitializeComponent.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButton = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButton = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButton = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabel_Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf departmentNoTextBox_Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer DialogButtonBar_Metadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.departmentNoTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.departmentNumberBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.departmentNumberBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(322, 26);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Department numbers are used to provide an additional level of identification wit" +
    "hin a given department.";
            // 
            // departmentNoTextBox
            // 
            this.departmentNoTextBox.Caption = "Department Number:";
            this.departmentNoTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.departmentNumberBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.departmentNoTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentNoTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentNoTextBox.FormKey = null;
            this.departmentNoTextBox.HasPaddingForErrorIcon = true;
            this.departmentNoTextBox.Location = new System.Drawing.Point(0, 54);
            this.departmentNoTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.departmentNoTextBox.Name = "departmentNoTextBox";
            this.departmentNoTextBox.Size = new System.Drawing.Size(327, 35);
            this.departmentNoTextBox.TabIndex = 1;
            // 
            // departmentNumberBindingSource
            // 
            this.departmentNumberBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.DepartmentNumber);
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.CausesValidation = false;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 100);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButton.ComponentName = "helpButton";
            helpButton.Id = 873;
            this.dialogButtonBar.MetadataIds.Add(helpButton);
            cancelButton.ComponentName = "cancelButton";
            cancelButton.Id = 875;
            this.dialogButtonBar.MetadataIds.Add(cancelButton);
            acceptButton.ComponentName = "acceptButton";
            acceptButton.Id = 874;
            this.dialogButtonBar.MetadataIds.Add(acceptButton);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(327, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.departmentNoTextBox, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 89);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // DepartmentNumberDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 153);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 870;
            this.HelpContextId = 1042;
            descriptionLabel_Metadata.ComponentName = "descriptionLabel";
            descriptionLabel_Metadata.Id = 871;
            descriptionLabel_Metadata.ThisComponent = this.descriptionLabel;
            this.MetadataIds.Add(descriptionLabel_Metadata);
            departmentNoTextBox_Metadata.ComponentName = "BrariVanLabeledTextBox";
            departmentNoTextBox_Metadata.Id = 872;
            departmentNoTextBox_Metadata.ThisComponent = this.departmentNoTextBox;
            this.MetadataIds.Add(departmentNoTextBox_Metadata);
            DialogButtonBar_Metadata.ComponentName = "DialogButtonBar";
            DialogButtonBar_Metadata.MetadataIds.Add(helpButton);
            DialogButtonBar_Metadata.MetadataIds.Add(cancelButton);
            DialogButtonBar_Metadata.MetadataIds.Add(acceptButton);
            DialogButtonBar_Metadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(DialogButtonBar_Metadata);
            this.MinimumSize = new System.Drawing.Size(340, 180);
            this.Name = "DepartmentNumberDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "Department Number";
            ((System.ComponentModel.ISupportInitialize)(this.departmentNumberBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
