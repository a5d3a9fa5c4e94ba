/*
 * Edits one Network's name in a dialog. The constructor keeps the object and makes the form
 * read-only unless the user is an administrator or the object is new. BindFormToData binds the
 * form to it, and PostBindFormToData registers a validator that fails a non-blank name already
 * used by a different network. That check opens its own database session, separate from the
 * dialog's DBSession, which Persist uses to write the network. The Accept, Cancel and Help buttons
 * go to the base dialog's SaveAndClose, CancelAndClose and Help, and NotifyEditableObjectChanged
 * raises the module's NetworkChanged event with the edited object.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.UI;
    using BrariVan.Application.Framework.Validation;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.TechnicianClient.AddIn;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Search;
    using BrariVan.Framework.ErrorHandling;
    
    
    /// <summary>
    /// Summary description for NetworkDialog.
    /// </summary>
    public class NetworkDialog : BrariVan.Application.Framework.WinForms.BrariVanDialog {

#region Fields
        /// <summary>
        /// Message id registered with the duplicate-name validator in PostBindFormToData.
        /// </summary>
        private const int NetworkNameNotUniqueErrorMessageId = 1352;

        /// <summary>
        /// The network passed to the base constructor. It is bound to the form, its Id is compared
        /// in IsNetworkNameADuplicate, and it is persisted and sent with the change event.
        /// </summary>
        private Network _network;

        private System.ComponentModel.IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private BrariVanLabel descriptionLabel;

        private BrariVanLabeledTextBox networkTextBox;

        private DialogButtonBar dialogButtonBar;

        private TableLayoutOrganizer tableLayoutOrganizer1;

        /// <summary>
        /// Starts out typed to Network and gets the instance in BindFormToData. The text box's Text
        /// binds to Name with OnValidation.
        /// </summary>
        private BindingSource networkBindingSource;

#endregion

#region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkDialog"/> class.
        /// </summary>
        /// <param name="Network">The Network to show.</param>
        public NetworkDialog(Network Network, EditableObjectChangeType editableObjectChangeType) :
                base(Network, editableObjectChangeType) {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            //
            // Insert any additional constructor code below this line
            //
            _network = Network;

            // Enforce our read only rule.
            bool readOnly = !(TDE.Security.IsAdministrator() || (editableObjectChangeType == EditableObjectChangeType.New));
            // A non-administrator opening an existing network gets a read-only form; a New network
            // stays editable for everyone.
            this.ReadOnly = readOnly;
        }
#endregion

#region Methods
        /// <summary>
        /// Base binding runs first, then the binding source is pointed at the network instance.
        /// </summary>
        protected override void BindFormToData() {
            base.BindFormToData();

            // Bind the Network controls.
            this.networkBindingSource.DataSource = this._network;
        }

        /// <summary>
        /// Registered after binding, so the validator reads the bound text box.
        /// </summary>
        protected override void PostBindFormToData() {
            base.PostBindFormToData();

            // Register the custom validator for the Network text box.
            ValidatorManager.RegisterCustomValidator(this, this.networkTextBox,
                NetworkDialog.NetworkNameNotUniqueErrorMessageId,
                new CustomValidator.ValidatingEventHandler(this.networkValidator_Validating));
        }

        /// <summary>
        /// Network-specific error codes for save and close, returned in place of the base dialog's.
        /// </summary>
        protected override ErrorCode SaveErrorCode {
            get {
                return AdministrationModuleErrorCode.SaveNetwork;
            }
        }

        protected override ErrorCode CloseErrorCode {
            get {
                return AdministrationModuleErrorCode.CloseNetwork;
            }
        }

#endregion

#region EventHandlers
        /// <summary>
        /// The button bar does not cause validation, so focusing it does not by itself run
        /// networkValidator_Validating.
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

        /// <summary>
        /// Validating event handler for the Network text box. This is the function that hooks up the 
        /// field to the business layer checks.
        /// </summary>
        /// <param name="sender">The validator that is firing the event.</param>
        /// <param name="e">The event arguments.</param>
        private void networkValidator_Validating(object sender, ValidatingCancelEventArgs e) {
            // External validation
            string networkText = this.networkTextBox.Text;
            // Names that are empty or only whitespace skip the database lookup. Otherwise the
            // untrimmed text is what gets searched.
            if ((networkText.Trim().Length != 0)) {
                if (this.IsNetworkNameADuplicate(networkText)) {
                    // Uses ExternalValidationFailed to show that the failure came from the
                    // database lookup rather than from the field's own rules.
                    e.ValidationStatus = ControlValidationStatus.ExternalValidationFailed;
                }
            }
        }
#endregion

#region Utility methods
        /// <summary>
        /// Checks whether a Network with the given name already exists in the database.
        /// </summary>
        /// <param name="networkName">The name of the network to check.</param>
        /// <returns>True if the name is a duplicate; otherwise false.</returns>
        private bool IsNetworkNameADuplicate(string networkName) {
            // Starts as null and gets a value only if FindNetworksByName returns.
            NetworkCollection networks = null;
            // Opened from TDE.Credentials for this lookup alone; it is not the DBSession that
            // Persist uses.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

            try {
                // Connect returns the session the query runs on. The using block disposes it, and
                // the finally block still closes it if the search throws.
                using (dbSession = dbSession.Connect()) {
                    networks = AdministrationAddIn.Instance.AdministrationModule.Service.FindNetworksByName(dbSession, networkName);
                }
            }
            finally {
                dbSession.Close();
            }


            // Decided by the number of networks with this name, not by their contents alone.
            bool isDuplicate;

            // Example for editing a network with Id 7: no match gives false; one match with Id 7
            // gives false; one match with Id 9 gives true; two or more matches give true whatever
            // their Ids.
            switch (networks.Count) {
                
                case 0:
                    isDuplicate = false;
                    break;

                case 1:
                    // Get the Network, and check if it's our current Network.
                    Network matchingNetwork = networks[0];
                    // A single match counts as a duplicate only when it is a different record from
                    // the one being edited.
                    isDuplicate = (_network.Id != matchingNetwork.Id);
                    break;

                default:
                    // With several matches, at least one must belong to another network, so no Id
                    // check is needed.
                    isDuplicate = true;
                    break;
            }

            return isDuplicate;
        }

        /// <summary>
        /// Raises the network changed event with the changes.
        /// </summary>
        /// <param name="editableObjectChangeType">The type of change in the BO.</param>
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType) {
            // The base notification runs before the module event, which receives the edited
            // network and the change type.
            base.NotifyEditableObjectChanged(editableObjectChangeType);
            NetworkChangeEventArgs e = new NetworkChangeEventArgs(this._network, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.NetworkChanged(this, e);
        }

        /// <summary>
        /// Base step first, then the service writes the network within this dialog's DBSession.
        /// </summary>
        public override void Persist() {
            base.Persist();

            AdministrationAddIn.Instance.AdministrationModule.Service.PersistNetwork(this.DBSession, this._network);
        }
#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposing the container also releases the binding source and the table layout
            // organizer, which were created with it.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf networkTextBox_Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer DialogButtonBar_Metadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.networkTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.networkBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.networkBindingSource)).BeginInit();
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
            this.descriptionLabel.Text = "Networks are used to specify additional information about an asset, helping tech" +
    "nicians quickly troubleshoot a problem.";
            // 
            // networkTextBox
            // 
            this.networkTextBox.Caption = "Network:";
            this.networkTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.networkBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.networkTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.networkTextBox.FormKey = null;
            this.networkTextBox.HasPaddingForErrorIcon = true;
            this.networkTextBox.Location = new System.Drawing.Point(0, 57);
            this.networkTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.networkTextBox.Name = "networkTextBox";
            this.networkTextBox.Size = new System.Drawing.Size(327, 35);
            this.networkTextBox.TabIndex = 1;
            // 
            // networkBindingSource
            // 
            this.networkBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.Network);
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
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 102);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButton.ComponentName = "helpButton";
            helpButton.Id = 885;
            this.dialogButtonBar.MetadataIds.Add(helpButton);
            cancelButton.ComponentName = "cancelButton";
            cancelButton.Id = 887;
            this.dialogButtonBar.MetadataIds.Add(cancelButton);
            acceptButton.ComponentName = "acceptButton";
            acceptButton.Id = 886;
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
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.networkTextBox, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 92);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // NetworkDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 155);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 882;
            this.HelpContextId = 1077;
            descriptionLabel_Metadata.ComponentName = "descriptionLabel";
            descriptionLabel_Metadata.Id = 883;
            descriptionLabel_Metadata.ThisComponent = this.descriptionLabel;
            this.MetadataIds.Add(descriptionLabel_Metadata);
            networkTextBox_Metadata.ComponentName = "BrariVanLabeledTextBox";
            networkTextBox_Metadata.Id = 884;
            networkTextBox_Metadata.ThisComponent = this.networkTextBox;
            this.MetadataIds.Add(networkTextBox_Metadata);
            DialogButtonBar_Metadata.ComponentName = "DialogButtonBar";
            DialogButtonBar_Metadata.MetadataIds.Add(helpButton);
            DialogButtonBar_Metadata.MetadataIds.Add(cancelButton);
            DialogButtonBar_Metadata.MetadataIds.Add(acceptButton);
            DialogButtonBar_Metadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(DialogButtonBar_Metadata);
            this.MinimumSize = new System.Drawing.Size(340, 180);
            this.Name = "NetworkDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "Network";
            ((System.ComponentModel.ISupportInitialize)(this.networkBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
