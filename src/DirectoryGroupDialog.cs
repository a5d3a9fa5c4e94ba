/*
 * A dialog for choosing a directory group and the license allocation to give its import item, for
 * either users or technicians, in add mode or properties mode. Setting Mode or ItemType rebuilds
 * the caption, help context, labels and license choices through SetMetadata, which
 * PreBindFormToData also calls. BindFormToData then selects the combo entry that matches
 * Item.LicenseAllocation, so Initialize has to supply Item first. On OK in add mode, the browser
 * performs its selection and BeforeSelectItem handlers may veto it, which keeps the dialog open.
 * Otherwise the chosen allocation is written back to Item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class DirectoryGroupDialog : BrariVanDialog
    {
        // Localization
        private const int AddTechGroupCaptionMetadataId = 7037;
        private const int ShowTechPropertiesCaptionMetadataId = 7044;
        private const int AddGroupTechLabel1MetadataId = 7038;
        private const int AddGroupTechLabel2MetadataId = 7039;

        public const int AllocateNamedLicenseMetadataId = 7041;
        public const int AllocateConcurrentLicenseMetadataId = 7042;
        public const int SkipTechLicenseAllocationMetadataId = 7043;
        public const int TechnicianLicenseAllocationMetadataId = 7040;

        public const int AddTechnicianHelpContextId = 1166;
        public const int PropertiesTechnicianHelpContextId = 1167;

        private const int AddUserGroupCaptionMetadataId = 7031;
        private const int ShowUserPropertiesCaptionMetadataId = 7036;
        private const int AddGroupUserLabel1MetadataId = 7032;
        public const int SkipUserLicenseAllocationMetadataId = 7034;
        public const int AllocateSelfServiceLicenseMetadataId = 7033;
        public const int SelfServiceLicenseAllocationMetadataId = 7035;
        public const int AddUserHelpContextId = 1171;
        public const int PropertiesUserHelpContextId = 1168;

        private const int DuplicateItemSelectedCaptionMetadataId = 7121;
        private const int DuplicateItemSelectedMessageMetadataId = 7120;

        /// <summary>
        /// The defaults are add mode and user items; the setters below rebuild only on a change, so
        /// the first build comes from PreBindFormToData.
        /// </summary>
        private DirectoryGroupMode _mode = DirectoryGroupMode.AddGroup;
        private ItemType _itemType = ItemType.User;

        private System.ComponentModel.IContainer components;
        private DialogButtonBar dialogButtonBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanResizableLabel label1;
        private BrariVanResizableLabel label2;
        private DirectoryBrowserControl directoryBrowserControl;
        private BrariVanLabeledComboBox licenseComboBox;

        public ImportItem Item { get; set; }
        public DirectoryLocation DirectoryLocation { get; set; }
        public DirectoryGroupMode Mode
        {
            get { return _mode; }
            set
            {
                // Each rebuild replaces the combo's data source, and nothing here reselects the
                // previous entry; that happens only in SetLicenseAllocation during binding.
                if (_mode != value)
                {
                    _mode = value;
                    SetMetadata();
                }
            }
        }

        public ItemType ItemType
        {
            get { return _itemType; }

            set
            {
                if (_itemType != value)
                {
                    _itemType = value;
                    SetMetadata();
                }
            }
        }

        /// <summary>
        /// Raised only from OnOK, only in add mode, and only after the browser's PerformSelect; a
        /// handler that sets Cancel keeps the dialog open and shows the duplicate-item error.
        /// </summary>
        public event EventHandler<BeforeSelectEventArgs> BeforeSelectItem;
        public DirectoryGroupDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same Item instance is handed to the browser and later read by OnOK and
        /// SetLicenseAllocation, so this must run before binding or accepting.
        /// </summary>
        public void Initialize(DirectoryLocation directoryLocation, ImportItem item)
        {
            DirectoryLocation = directoryLocation;
            Item = item;
            directoryBrowserControl.Initialize(this, DirectoryLocation, Item);
        }

        private void OnOK(object sender, EventArgs e)
        {
            if (_mode == DirectoryGroupMode.AddGroup)
            {
                // The browser's selection step runs before subscribers get Item, so they see it
                // after that step.
                directoryBrowserControl.PerformSelect();
                if(BeforeSelectItem != null)
                {
                    BeforeSelectEventArgs args = new BeforeSelectEventArgs(Item);
                    BeforeSelectItem(this, args);
                    if(args.Cancel)
                    {
                        // Item.Name fills the first placeholder of the localized duplicate
                        // message.
                        string message = string.Format(AdministrationModule.GetMetaString(DuplicateItemSelectedMessageMetadataId), Item.Name);
                        TDE.ShowDialog(message, AdministrationModule.GetMetaString(DuplicateItemSelectedCaptionMetadataId), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        // Resetting to None stops the accept button's OK result from closing the
                        // form, and the early return leaves Item.LicenseAllocation untouched.
                        DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }
            }            

            // This runs in both modes; ValueMember is "Value", so SelectedValue is the
            // LicenseAllocationType stored in the chosen DictionaryEntry.
            Item.LicenseAllocation = (LicenseAllocationType)licenseComboBox.SelectedValue;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void OnHelp(object sender, EventArgs e)
        {
            Help();
        }

        /// <summary>
        /// Runs after PreBindFormToData has filled the combo, so there are entries to select from.
        /// </summary>
        protected override void BindFormToData()
        {
            base.BindFormToData();
            SetLicenseAllocation();
        }

        protected override void PreBindFormToData()
        {
            base.PreBindFormToData();
            SetMetadata();
        }

        /// <summary>
        /// Scans the entries for the item's current allocation and falls back to the first one. For
        /// example, a technician with only ConcurrentUsers licensed gets [Concurrent, None]; an
        /// Item holding NamedUser has no match, so Concurrent (data[0]) is selected.
        /// </summary>
        private void SetLicenseAllocation()
        {
            System.Collections.IList data = (System.Collections.IList)licenseComboBox.DataSource;
            if (data != null)
            {
                foreach (DictionaryEntry entry in data)
                {
                    if (((LicenseAllocationType)entry.Value) == this.Item.LicenseAllocation)
                    {
                        licenseComboBox.SelectedItem = entry;
                        return;
                    }
                }
                // data[0] always exists because SetMetadata always appends a None entry.
                licenseComboBox.SelectedItem = data[0];
            }
        }

        private void SetMetadata()
        {
            // Licensed choices are added first and None last, so the fallback in
            // SetLicenseAllocation prefers a licensed allocation when one is offered.
            IList<DictionaryEntry> data = new List<DictionaryEntry>();
            if (_itemType == ItemType.User)
            {
                Text = _mode == DirectoryGroupMode.AddGroup ? GetMetaString(AddUserGroupCaptionMetadataId) : GetMetaString(ShowUserPropertiesCaptionMetadataId);
                HelpContextId = _mode == DirectoryGroupMode.AddGroup ? AddUserHelpContextId : PropertiesUserHelpContextId;
                // The self-service choice appears only when WebEndUsers is licensed; otherwise the
                // list holds just None.
                if (TDE.Licensing.IsItemLicensed(LicenseItemName.WebEndUsers))
                {
                    data.Add(new DictionaryEntry(GetMetaString(AllocateSelfServiceLicenseMetadataId), LicenseAllocationType.WebEndUser));
                }
                data.Add(new DictionaryEntry(GetMetaString(SkipUserLicenseAllocationMetadataId), LicenseAllocationType.None));
                this.SetMetadataId(licenseComboBox, SelfServiceLicenseAllocationMetadataId);
                this.SetMetadataId(label1, AddGroupUserLabel1MetadataId);
                // User mode uses only the first label.
                label2.Visible = false;
            }
            else // Technician
            {
                Text = _mode == DirectoryGroupMode.AddGroup ? GetMetaString(AddTechGroupCaptionMetadataId) : GetMetaString(ShowTechPropertiesCaptionMetadataId);
                HelpContextId = _mode == DirectoryGroupMode.AddGroup ? AddTechnicianHelpContextId : PropertiesTechnicianHelpContextId;
                // Named and concurrent choices are each gated on their own license item, giving
                // between one and three entries in total.
                if (TDE.Licensing.IsItemLicensed(LicenseItemName.NamedUsers))
                {
                    data.Add(new DictionaryEntry(GetMetaString(AllocateNamedLicenseMetadataId), LicenseAllocationType.NamedUser));
                }
                if (TDE.Licensing.IsItemLicensed(LicenseItemName.ConcurrentUsers))
                {
                    data.Add(new DictionaryEntry(GetMetaString(AllocateConcurrentLicenseMetadataId), LicenseAllocationType.ConcurrentUser));
                }
                data.Add(new DictionaryEntry(GetMetaString(SkipTechLicenseAllocationMetadataId), LicenseAllocationType.None));
                this.SetMetadataId(licenseComboBox, TechnicianLicenseAllocationMetadataId);
                this.SetMetadataId(label1, AddGroupTechLabel1MetadataId);
                this.SetMetadataId(label2, AddGroupTechLabel2MetadataId);
            }
            ApplyMetadata(MetadataIds);
            // Selection in the browser is allowed only in add mode; in properties mode it is
            // switched off.
            directoryBrowserControl.AllowSelection = (this._mode == DirectoryGroupMode.AddGroup);
            // The data source is assigned once the list is complete.
            licenseComboBox.DataSource = data;
        }

        private string GetMetaString(int metadataId)
        {
            return AdministrationModule.GetMetaString(metadataId);
        }

        /// <summary>
        /// The accept button follows whatever the browser reports for the newly focused node.
        /// </summary>
        private void OnAfterFocusNode(object sender, NodeEventArgs e)
        {
            dialogButtonBar.AcceptButton.Enabled = directoryBrowserControl.CanSelectAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the form out as a one-column, five-row table: the browser fills row 0 at 100
        /// percent height, the two labels take rows 1 and 2, the combo row 3 and the button bar row
        /// 4. The button bar's accept, cancel and help clicks go to OnOK, OnCancel and OnHelp. The
        /// combo's DisplayMember "Key" and ValueMember "Value" match the DictionaryEntry items that
        /// SetMetadata builds.
        /// </summary>
        private void InitializeComponent()
        {
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataLeaf metadataLeaf3 = new MetadataLeaf();
            MetadataLeaf metadataLeaf4 = new MetadataLeaf();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            MetadataContainer metadataContainer2 = new MetadataContainer();
            MetadataLeaf metadataLeaf5 = new MetadataLeaf();
            MetadataLeaf metadataLeaf6 = new MetadataLeaf();
            MetadataLeaf metadataLeaf7 = new MetadataLeaf();
            MetadataLeaf metadataLeaf8 = new MetadataLeaf();
            MetadataLeaf metadataLeaf9 = new MetadataLeaf();
            MetadataLeaf metadataLeaf10 = new MetadataLeaf();
            MetadataLeaf metadataLeaf11 = new MetadataLeaf();
            MetadataLeaf metadataLeaf12 = new MetadataLeaf();
            MetadataLeaf metadataLeaf13 = new MetadataLeaf();
            MetadataLeaf metadataLeaf14 = new MetadataLeaf();
            MetadataLeaf metadataLeaf15 = new MetadataLeaf();
            MetadataLeaf metadataLeaf16 = new MetadataLeaf();
            MetadataLeaf metadataLeaf17 = new MetadataLeaf();
            MetadataLeaf metadataLeaf18 = new MetadataLeaf();
            this.directoryBrowserControl = new DirectoryBrowserControl();
            this.dialogButtonBar = new DialogButtonBar();
            this.label1 = new BrariVanResizableLabel();
            this.label2 = new BrariVanResizableLabel();
            this.licenseComboBox = new BrariVanLabeledComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // directoryBrowserControl
            // 
            this.directoryBrowserControl.AllowSelection = true;
            this.directoryBrowserControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.directoryBrowserControl.DirectoryLocation = null;
            this.directoryBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.directoryBrowserControl.Location = new System.Drawing.Point(0, 0);
            this.directoryBrowserControl.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "errorLabel";
            metadataLeaf1.Id = 7028;
            this.directoryBrowserControl.MetadataIds.Add(metadataLeaf1);
            this.directoryBrowserControl.Name = "directoryBrowserControl";
            this.directoryBrowserControl.Size = new System.Drawing.Size(457, 358);
            this.directoryBrowserControl.TabIndex = 0;
            this.directoryBrowserControl.AfterFocusNode += new EventHandler<NodeEventArgs>(this.OnAfterFocusNode);
            this.directoryBrowserControl.ConsolidateMetadataIds();
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogButtonBar.Location = new System.Drawing.Point(0, 452);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf2.ComponentName = "helpButton";
            metadataLeaf2.Id = 7025;
            metadataLeaf3.ComponentName = "cancelButton";
            metadataLeaf3.Id = 7024;
            metadataLeaf4.ComponentName = "acceptButton";
            metadataLeaf4.Id = 7023;
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf4);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(457, 56);
            this.dialogButtonBar.TabIndex = 4;
            this.dialogButtonBar.HelpButtonClick += new EventHandler(this.OnHelp);
            this.dialogButtonBar.AcceptButtonClick += new EventHandler(this.OnOK);
            this.dialogButtonBar.CancelButtonClick += new EventHandler(this.OnCancel);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // label1
            // 
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.IsRequired = false;
            this.label1.Location = new System.Drawing.Point(0, 358);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label1.Size = new System.Drawing.Size(457, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "brariVanResizableLabel1";
            // 
            // label2
            // 
            this.label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.IsRequired = false;
            this.label2.Location = new System.Drawing.Point(0, 381);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label2.Size = new System.Drawing.Size(457, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "brariVanResizableLabel2";
            // 
            // licenseComboBox
            // 
            this.licenseComboBox.Caption = "";
            this.licenseComboBox.DataSource = null;
            this.licenseComboBox.DisplayMember = "Key";
            this.licenseComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.licenseComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licenseComboBox.FormKey = null;
            this.licenseComboBox.HasPaddingForErrorIcon = true;
            this.licenseComboBox.IsAddOnTheFlyButtonEnabled = false;
            this.licenseComboBox.Location = new System.Drawing.Point(0, 414);
            this.licenseComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.licenseComboBox.Name = "licenseComboBox";
            this.licenseComboBox.Size = new System.Drawing.Size(457, 38);
            this.licenseComboBox.TabIndex = 5;
            this.licenseComboBox.UpdateCollection = false;
            this.licenseComboBox.ValueMember = "Value";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.directoryBrowserControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dialogButtonBar, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.licenseComboBox, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(457, 508);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // DirectoryGroupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(477, 528);
            this.Controls.Add(this.tableLayoutPanel1);
            metadataContainer1.ComponentName = "DirectoryBrowserControl";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.ThisComponent = this.directoryBrowserControl;
            metadataContainer2.ComponentName = "DialogButtonBar";
            metadataContainer2.MetadataIds.Add(metadataLeaf2);
            metadataContainer2.MetadataIds.Add(metadataLeaf3);
            metadataContainer2.MetadataIds.Add(metadataLeaf4);
            metadataContainer2.ThisComponent = this.dialogButtonBar;
            metadataLeaf5.ComponentName = "label1";
            metadataLeaf5.Id = -1;
            metadataLeaf5.ThisComponent = this.label1;
            metadataLeaf6.ComponentName = "label2";
            metadataLeaf6.Id = -1;
            metadataLeaf6.ThisComponent = this.label2;
            metadataLeaf7.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf7.Id = -1;
            metadataLeaf7.ThisComponent = this.licenseComboBox;
            metadataLeaf8.ComponentName = "errorLabel";
            metadataLeaf8.Id = -1;
            metadataLeaf8.ThisComponent = null;
            metadataLeaf9.ComponentName = "errorLabel";
            metadataLeaf9.Id = -1;
            metadataLeaf9.ThisComponent = null;
            metadataLeaf10.ComponentName = "errorLabel";
            metadataLeaf10.Id = -1;
            metadataLeaf10.ThisComponent = null;
            metadataLeaf11.ComponentName = "errorLabel";
            metadataLeaf11.Id = -1;
            metadataLeaf11.ThisComponent = null;
            metadataLeaf12.ComponentName = "errorLabel";
            metadataLeaf12.Id = -1;
            metadataLeaf12.ThisComponent = null;
            metadataLeaf13.ComponentName = "errorLabel";
            metadataLeaf13.Id = -1;
            metadataLeaf13.ThisComponent = null;
            metadataLeaf14.ComponentName = "errorLabel";
            metadataLeaf14.Id = -1;
            metadataLeaf14.ThisComponent = null;
            metadataLeaf15.ComponentName = "errorLabel";
            metadataLeaf15.Id = -1;
            metadataLeaf15.ThisComponent = null;
            metadataLeaf16.ComponentName = "errorLabel";
            metadataLeaf16.Id = -1;
            metadataLeaf16.ThisComponent = null;
            metadataLeaf17.ComponentName = "errorLabel";
            metadataLeaf17.Id = -1;
            metadataLeaf17.ThisComponent = null;
            metadataLeaf18.ComponentName = "errorLabel";
            metadataLeaf18.Id = -1;
            metadataLeaf18.ThisComponent = null;
            this.MetadataIds.Add(metadataContainer1);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.MetadataIds.Add(metadataLeaf15);
            this.MetadataIds.Add(metadataLeaf16);
            this.MetadataIds.Add(metadataLeaf17);
            this.MetadataIds.Add(metadataLeaf18);
            this.MinimumSize = new System.Drawing.Size(400, 500);
            this.Name = "DirectoryGroupDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
