/*
 * Edits one Department in a Windows Forms dialog built on BrariVanDialog. BindFormToData fills the
 * lookup lists and hooks Format/Parse converters. These translate between the department's stored
 * values (a number string, a head's full name, a possibly null location) and the items the combo
 * boxes and user search control show. It then points the binding sources at the department and its
 * phone and fax objects. PostBindFormToData adds the add-on-the-fly combo box setup and a
 * name-uniqueness validator, while Persist and NotifyEditableObjectChanged pass the department to
 * the administration service and event hub.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Encryption;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class DepartmentDialog : BrariVanDialog, ILocationAndDepartmentHandler
    {
        /// <summary>
        /// Set once by the public constructor; the bindings, validator, Persist and change
        /// notification all read or write this same instance.
        /// </summary>
        private BrariVan.Core.BOM.Administration.Department _department;
        /// <summary>
        /// Assigned only through the LocationInfoCollection setter, so it holds whatever the helper
        /// calls in BindLookupLists pass in.
        /// </summary>
        private BrariVan.Core.BOM.Administration.LocationInfoCollection _locationInfos;
        private BrariVan.Core.BOM.Administration.DepartmentNumberInfoCollection _departmentNumberinfos;
        /// <summary>
        /// Message id given to the custom validator registered on the name text box in
        /// PostBindFormToData.
        /// </summary>
        private static readonly int DepartmentNameNotUniqueErrorMessageId = 1350;

        public Department Department
        {
            get { return _department; }
        }

        /// <summary>
        /// Only builds the controls and leaves _department null, so any member that reads
        /// _department needs the public constructor instead.
        /// </summary>
        private DepartmentDialog()
        {
            InitializeComponent();
        }

        public DepartmentDialog(Department department, EditableObjectChangeType editableObjectChangeType)
            : base(department, editableObjectChangeType)
        {
            InitializeComponent();
            _department = department;
            // Editable only for an administrator or when creating; for example, a
            // non-administrator opening an existing department gets a read-only form, but the same
            // user creating one can edit it.
            bool isReadOnly = !(TDE.Security.IsAdministrator() || editableObjectChangeType == EditableObjectChangeType.Create);
            this.ReadOnly = isReadOnly;
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();

            BindLookupLists();

            // Format runs on each value going from the department to a control, and Parse on each
            // value coming back. They are attached before the binding sources get the department
            // below, so the very first push is already converted.
            this.departmentNoComboBox.DataBindings["SelectedItem"].Format += new ConvertEventHandler(this.departmentNoComboBox_Format);
            this.departmentNoComboBox.DataBindings["SelectedItem"].Parse += new ConvertEventHandler(this.departmentNoComboBox_Parse);
            this.departmentHeadSearchControl.DataBindings["SelectedItem"].Format += new ConvertEventHandler(this.departmentHeadSearchControl_Format);
            this.departmentHeadSearchControl.DataBindings["SelectedItem"].Parse += new ConvertEventHandler(this.departmentHeadSearchControl_Parse);
            this.locationComboBox.DataBindings["SelectedItem"].Parse += new ConvertEventHandler(this.DepartmentDialog_Parse);
            this.locationComboBox.DataBindings["SelectedItem"].Format += new ConvertEventHandler(this.DepartmentDialog_Format);

            // InitializeComponent gave these sources only types; assigning instances makes the
            // bindings read real values. Phone and fax go through their own sources, so those text
            // boxes edit _department.Phone.Number and _department.Fax.Number.
            departmentBindingSource.DataSource = _department;
            phoneBindingSource.DataSource = _department.Phone;
            faxBindingSource.DataSource = _department.Fax;
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Runs after binding, once the combo boxes already hold the lists filled in
            // BindLookupLists.
            AdministrationHelperMethods.SetUpDepartmentLocationComboBoxsForAddOnTheFly(this);
            ValidatorManager.RegisterCustomValidator(this, departmentNameTextBox, DepartmentNameNotUniqueErrorMessageId, new CustomValidator.ValidatingEventHandler(this.departmentNameValidator_Validating));
        }

        /// <summary>
        /// A null location is shown as the combo's NullListItem placeholder, which
        /// DepartmentDialog_Parse maps back to null.
        /// </summary>
        private void DepartmentDialog_Format(object sender, ConvertEventArgs e)
        {
            if (e.Value == null)
            {
                e.Value = this.locationComboBox.NullListItem;
            }
        }

        private void DepartmentDialog_Parse(object sender, ConvertEventArgs e)
        {
            if (e.Value == this.locationComboBox.NullListItem)
            {
                e.Value = null;
            }
        }

        /// <summary>
        /// The department stores its head as a full-name string, so a chosen UserInfo is reduced to
        /// FullName and anything else, such as no selection, stores null.
        /// </summary>
        private void departmentHeadSearchControl_Parse(object sender, ConvertEventArgs e)
        {
            if (e.Value is UserInfo)
            {
                e.Value = ((UserInfo)e.Value).FullName;
            }
            else
            {
                e.Value = null;
            }
        }

        /// <summary>
        /// Wraps the stored name in a new UserInfo for the control; a null or non-string value
        /// clears the selection.
        /// </summary>
        private void departmentHeadSearchControl_Format(object sender, ConvertEventArgs e)
        {
            if (e.Value is string)
            {
                e.Value = new UserInfo((string)e.Value);
            }
            else
            {
                e.Value = null;
            }
        }

        /// <summary>
        /// Department.Number is a string while the list items are DepartmentNumberInfo; choosing an
        /// item whose Number is "42" stores "42", and the placeholder or no selection stores null.
        /// </summary>
        private void departmentNoComboBox_Parse(object sender, ConvertEventArgs e)
        {
            if (e.Value == null || e.Value == this.departmentNoComboBox.NullListItem)
            {
                e.Value = null;
            }
            else
            {
                e.Value = ((DepartmentNumberInfo)e.Value).Number;
            }
        }

        /// <summary>
        /// Reverse of the Parse handler: null shows the placeholder, and any string is wrapped in a
        /// new DepartmentNumberInfo.
        /// </summary>
        private void departmentNoComboBox_Format(object sender, ConvertEventArgs e)
        {
            if (e.Value == null)
            {
                e.Value = this.departmentNoComboBox.NullListItem;
            }
            else
            {
                e.Value = new DepartmentNumberInfo((string)e.Value);
            }
        }

        /// <summary>
        /// The helpers receive this dialog as the handler and work through its interface members.
        /// The department's current location and a DepartmentNumberInfo built from its number are
        /// then passed to EnsureValueIsInList.
        /// </summary>
        private void BindLookupLists()
        {
            AdministrationHelperMethods.BindLocationInfos(this);
            AdministrationHelperMethods.BindDepartmentNumberInfos(this);

            EnsureValueIsInList(_locationInfos, _department.Location);
            EnsureValueIsInList(_departmentNumberinfos, new DepartmentNumberInfo(_department.Number));
        }

        /// <summary>
        /// Text is trimmed first, so "  Sales " is checked as "Sales"; blank names skip the service
        /// call. Only a duplicate sets Invalid, and otherwise the status is left as it came in.
        /// </summary>
        private void departmentNameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            string departmentName = this.departmentNameTextBox.Text.Trim();
            if (departmentName != string.Empty && IsDuplicate(departmentName))
            {
                e.ValidationStatus = ControlValidationStatus.Invalid;
            }
        }

        /// <summary>
        /// Sends the department's own Id with the name to the service.
        /// </summary>
        private bool IsDuplicate(string departmentName)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.IsDuplicateDepartment(departmentName, this._department.Id);
        }

        protected override ErrorCode SaveErrorCode
        {
            get { return AdministrationModuleErrorCode.SaveDepartment; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return AdministrationModuleErrorCode.CloseDepartment; }
        }

        /// <summary>
        /// Base persistence runs first, then the service writes _department within the dialog's
        /// DBSession.
        /// </summary>
        public override void Persist()
        {
            base.Persist();
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistDepartment(DBSession, _department);
        }

        /// <summary>
        /// After the base notification, DepartmentChanged is raised with this department and the
        /// change type.
        /// </summary>
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);
            DepartmentChangeEventArgs e = new DepartmentChangeEventArgs(_department, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.DepartmentChanged(this, e);
        }

        /// <summary>
        /// Wired to the button bar in InitializeComponent, like the accept and help handlers below.
        /// </summary>
        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            this.Help();
        }

        public BrariVanLabeledComboBox LocationComboBox
        {
            get { return this.locationComboBox; }
        }

        /// <summary>
        /// This dialog has no department combo box, so callers of the handler interface get null
        /// here.
        /// </summary>
        public BrariVanLabeledComboBox DepartmentComboBox
        {
            get { return null; }
        }

        public BrariVanLabeledComboBox DepartmentNumberComboBox
        {
            get { return this.departmentNoComboBox; }
        }

        public LocationInfoCollection LocationInfoCollection
        {
            get { return _locationInfos; }
            set { _locationInfos = value; }
        }

        public DepartmentInfoCollection DepartmentInfoCollection
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public DepartmentNumberInfoCollection DepartmentNumberInfoCollection
        {
            get { return _departmentNumberinfos; }
            set { _departmentNumberinfos = value; }
        }

        /// <summary>
        /// Releases the designer's component container, which owns the binding sources, then lets
        /// the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout: controls sit in a two-column table, the name, phone and fax boxes
        /// write back on validation, and each control is registered with a metadata id.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DepartmentDialog));
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf departmentNameTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf departmentNoComboBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf phoneTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf faxTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf commentsMemoMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf locationComboBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf departmentHeadSearchControlMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.departmentNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.departmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.departmentNoComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.phoneTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.phoneBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.faxTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.faxBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.commentsMemo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo();
            this.locationComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.departmentNumberInfoCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.locationInfoCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.departmentHeadSearchControl = new UserSearchGridLookUpEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.departmentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faxBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentNumberInfoCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationInfoCollectionBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.descriptionLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.descriptionLabel, 2);
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.descriptionLabel.Size = new System.Drawing.Size(472, 49);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = resources.GetString("descriptionLabel.Text");
            // 
            // departmentNameTextBox
            // 
            this.departmentNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.departmentNameTextBox.Caption = "Department:";
            this.departmentNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.departmentBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.departmentNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentNameTextBox.FormKey = null;
            this.departmentNameTextBox.HasPaddingForErrorIcon = true;
            this.departmentNameTextBox.Location = new System.Drawing.Point(0, 59);
            this.departmentNameTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.departmentNameTextBox.Name = "departmentNameTextBox";
            this.departmentNameTextBox.Size = new System.Drawing.Size(238, 36);
            this.departmentNameTextBox.TabIndex = 1;
            // 
            // departmentBindingSource
            // 
            this.departmentBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.Department);
            // 
            // departmentNoComboBox
            // 
            this.departmentNoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.departmentNoComboBox.Caption = "Department No:";
            this.departmentNoComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.departmentBindingSource, "Number", true));
            this.departmentNoComboBox.DataSource = null;
            this.departmentNoComboBox.DisplayMember = "Number";
            this.departmentNoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.departmentNoComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentNoComboBox.FormKey = null;
            this.departmentNoComboBox.HasPaddingForErrorIcon = true;
            this.departmentNoComboBox.IsHyperLink = true;
            this.departmentNoComboBox.Location = new System.Drawing.Point(248, 59);
            this.departmentNoComboBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.departmentNoComboBox.Name = "departmentNoComboBox";
            this.departmentNoComboBox.Size = new System.Drawing.Size(229, 36);
            this.departmentNoComboBox.TabIndex = 2;
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.phoneTextBox.Caption = "Phone:";
            this.phoneTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.phoneBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.phoneTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.phoneTextBox.FormKey = null;
            this.phoneTextBox.HasPaddingForErrorIcon = true;
            this.phoneTextBox.Location = new System.Drawing.Point(0, 151);
            this.phoneTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Size = new System.Drawing.Size(238, 35);
            this.phoneTextBox.TabIndex = 5;
            // 
            // phoneBindingSource
            // 
            this.phoneBindingSource.DataSource = typeof(BrariVan.Core.BOM.PhoneContact);
            // 
            // faxTextBox
            // 
            this.faxTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.faxTextBox.Caption = "Fax:";
            this.faxTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.faxBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.faxTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.faxTextBox.FormKey = null;
            this.faxTextBox.HasPaddingForErrorIcon = true;
            this.faxTextBox.Location = new System.Drawing.Point(248, 151);
            this.faxTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.faxTextBox.Name = "faxTextBox";
            this.faxTextBox.Size = new System.Drawing.Size(229, 35);
            this.faxTextBox.TabIndex = 6;
            // 
            // faxBindingSource
            // 
            this.faxBindingSource.DataSource = typeof(BrariVan.Core.BOM.FaxContact);
            // 
            // commentsMemo
            // 
            this.commentsMemo.AcceptsReturn = true;
            this.commentsMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commentsMemo.Caption = "Comments:";
            this.tableLayoutPanel1.SetColumnSpan(this.commentsMemo, 2);
            this.commentsMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.departmentBindingSource, "Comments", true));
            this.commentsMemo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
            this.commentsMemo.FormKey = null;
            this.commentsMemo.HasPaddingForErrorIcon = true;
            this.commentsMemo.Location = new System.Drawing.Point(0, 196);
            this.commentsMemo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.commentsMemo.Name = "commentsMemo";
            this.commentsMemo.Size = new System.Drawing.Size(477, 107);
            this.commentsMemo.TabIndex = 7;
            // 
            // locationComboBox
            // 
            this.locationComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.locationComboBox.Caption = "Location:";
            this.locationComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.departmentBindingSource, "Location", true));
            this.locationComboBox.DataSource = null;
            this.locationComboBox.DisplayMember = "Name";
            this.locationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.locationComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.locationComboBox.FormKey = null;
            this.locationComboBox.HasPaddingForErrorIcon = true;
            this.locationComboBox.IsHyperLink = true;
            this.locationComboBox.Location = new System.Drawing.Point(248, 105);
            this.locationComboBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.locationComboBox.Name = "locationComboBox";
            this.locationComboBox.Size = new System.Drawing.Size(229, 36);
            this.locationComboBox.TabIndex = 4;
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 313);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 867;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 869;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 868;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(477, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // departmentNumberInfoCollectionBindingSource
            // 
            this.departmentNumberInfoCollectionBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.DepartmentNumberInfoCollection);
            // 
            // locationInfoCollectionBindingSource
            // 
            this.locationInfoCollectionBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.LocationInfoCollection);
            // 
            // departmentHeadSearchControl
            // 
            this.departmentHeadSearchControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.departmentHeadSearchControl.ButtonAccessibleDefaultActionDescription = null;
            this.departmentHeadSearchControl.ButtonAccessibleDescription = null;
            this.departmentHeadSearchControl.ButtonAccessibleName = null;
            this.departmentHeadSearchControl.ButtonAccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.departmentHeadSearchControl.Caption = "Head:";
            this.departmentHeadSearchControl.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.departmentBindingSource, "DepartmentHead", true));
            this.departmentHeadSearchControl.DisplayMember = "FullName";
            this.departmentHeadSearchControl.EntitySearchItem = null;
            this.departmentHeadSearchControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentHeadSearchControl.FormKey = null;
            this.departmentHeadSearchControl.HasPaddingForErrorIcon = true;
            this.departmentHeadSearchControl.Location = new System.Drawing.Point(0, 105);
            this.departmentHeadSearchControl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.departmentHeadSearchControl.MaximumSize = new System.Drawing.Size(1000, 35);
            this.departmentHeadSearchControl.MinimumSize = new System.Drawing.Size(35, 35);
            this.departmentHeadSearchControl.Name = "departmentHeadSearchControl";
            this.departmentHeadSearchControl.SearchAttributes = null;
            this.departmentHeadSearchControl.Size = new System.Drawing.Size(238, 35);
            this.departmentHeadSearchControl.TabIndex = 3;
            this.departmentHeadSearchControl.ValueMember = "UserID";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.departmentNameTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.departmentNoComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.phoneTextBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.faxTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.commentsMemo, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.locationComboBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.departmentHeadSearchControl, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(477, 303);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // DepartmentDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 366);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 858;
            this.HelpContextId = 1041;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 860;
            descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
            departmentNameTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            departmentNameTextBoxMetadata.Id = 859;
            departmentNameTextBoxMetadata.ThisComponent = this.departmentNameTextBox;
            departmentNoComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            departmentNoComboBoxMetadata.Id = 861;
            departmentNoComboBoxMetadata.ThisComponent = this.departmentNoComboBox;
            phoneTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            phoneTextBoxMetadata.Id = 864;
            phoneTextBoxMetadata.ThisComponent = this.phoneTextBox;
            faxTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            faxTextBoxMetadata.Id = 865;
            faxTextBoxMetadata.ThisComponent = this.faxTextBox;
            commentsMemoMetadata.ComponentName = "BrariVanLabeledMemo";
            commentsMemoMetadata.Id = 866;
            commentsMemoMetadata.ThisComponent = this.commentsMemo;
            locationComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            locationComboBoxMetadata.Id = 862;
            locationComboBoxMetadata.ThisComponent = this.locationComboBox;
            departmentHeadSearchControlMetadata.ComponentName = "EntitySearchLookUpEdit";
            departmentHeadSearchControlMetadata.Id = 863;
            departmentHeadSearchControlMetadata.ThisComponent = this.departmentHeadSearchControl;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(departmentNameTextBoxMetadata);
            this.MetadataIds.Add(departmentNoComboBoxMetadata);
            this.MetadataIds.Add(phoneTextBoxMetadata);
            this.MetadataIds.Add(faxTextBoxMetadata);
            this.MetadataIds.Add(commentsMemoMetadata);
            this.MetadataIds.Add(locationComboBoxMetadata);
            this.MetadataIds.Add(departmentHeadSearchControlMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.MinimumSize = new System.Drawing.Size(360, 340);
            this.Name = "DepartmentDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "Department";
            ((System.ComponentModel.ISupportInitialize)(this.departmentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faxBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentNumberInfoCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationInfoCollectionBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox departmentNameTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox departmentNoComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox locationComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox phoneTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox faxTextBox;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo commentsMemo;
        /// <summary>
        /// Given only a type in InitializeComponent; BindFormToData assigns the department
        /// instance.
        /// </summary>
        private System.Windows.Forms.BindingSource departmentBindingSource;
        private System.Windows.Forms.BindingSource phoneBindingSource;
        private System.Windows.Forms.BindingSource faxBindingSource;
        /// <summary>
        /// Given only a type in InitializeComponent and not assigned elsewhere in this class.
        /// </summary>
        private System.Windows.Forms.BindingSource locationInfoCollectionBindingSource;
        private UserSearchGridLookUpEdit departmentHeadSearchControl;
        private System.Windows.Forms.BindingSource departmentNumberInfoCollectionBindingSource;
    }
}
