/*
 * A WinForms panel for editing a User's general details: contact text boxes, plus combo boxes for
 * department, department number, location and language. The constructor takes the user from the
 * parent form, builds the controls and styles the ones tied to configured directory import fields.
 * PreBindPanelToData detaches the department handlers and binds languages, BindPanelToData loads
 * the lookup lists and then binds the user, and PostBindPanelToData reattaches the handlers.
 * Department and department number are kept in step: a change in either box sends both current
 * values to AdministrationHelperMethods, and the results are written back to the user while the
 * handlers are detached.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Business.Administration;
    using BrariVan.Business.DataAccess.Administration;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.DirectoryImporter;
    using BrariVan.Core.Localization;
    using BrariVan.Utility.Common;

    /// <summary>
    /// The panel displaying user's general information.
    /// </summary>
    public class UserGeneralPanel : BrariVanPanel, ILocationAndDepartmentHandler {
        /// <summary>
        /// Dictionary containing a mapping between directory importer fields and form controls.
        /// </summary>
        private Dictionary<string, Control> DirectoryImporterControlMap =
            new Dictionary<string, Control>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UserGeneralPanel"/> class. 
        /// </summary>
        /// <param name="parentForm">The form containing the tab control for the user admin form.</param>
        public UserGeneralPanel(BrariVanForm parentForm)
            : base(parentForm) {
            // The `as` cast gives null when EditableObject is not a User, and later methods use
            // _user without a check, so the parent form must hold a User here.
            _parentForm = parentForm;
            _user = _parentForm.EditableObject as User;
            // InitializeComponent has to run before SetupDirectoryImporter, because the map below
            // reads control fields that stay null until the designer code creates them.
            this.InitializeComponent();
            this.SetupDirectoryImporter();
        }

        /// <summary>
        /// Sets up the association between the directory and the controls.
        /// </summary>
        private void SetupDirectoryImporter() {
            // Keys are directory importer field names. Each one maps to the inner TextBox or
            // ComboBox of a labeled control, not to the wrapper. Dictionary.Add throws on a
            // duplicate key, so each field name may appear only once. FAX maps to the "Alternate"
            // box, which is bound to the user's fax number.
            this.DirectoryImporterControlMap.Add("FULLNAME", this.fullNameTextBox.TextBox);
            this.DirectoryImporterControlMap.Add("PHONE", this.phoneTextBox.TextBox);
            this.DirectoryImporterControlMap.Add("TITLE", this.titleTextBox.TextBox);
            this.DirectoryImporterControlMap.Add("EMAILADDR", this.emailTextBox.TextBox);
            this.DirectoryImporterControlMap.Add("DEPT", this.departmentComboBox.ComboBox);
            this.DirectoryImporterControlMap.Add("LOCATION", this.locationComboBox.ComboBox);
            this.DirectoryImporterControlMap.Add("EMPLOYEE_ID", this.employeeIDTextBox.TextBox);
            this.DirectoryImporterControlMap.Add("USERDEF_1", this.userDef1TextBox.TextBox);
            this.DirectoryImporterControlMap.Add("USERDEF_2", this.userDef2TextBox.TextBox);
            this.DirectoryImporterControlMap.Add("DEPT_NUM", this.departmentNumberComboBox.ComboBox);
            this.DirectoryImporterControlMap.Add("FAX", this.alternateTextBox.TextBox);

            DirectoryImporterConfigurationManager configurationManager =
                new DirectoryImporterConfigurationManager();
            
            //hard coding until we support more than one LDAP server
            ImportFieldCollection fields = configurationManager.LocationConfiguration.DirectoryLocations[0].UserFields;
            // Only the first configured directory location is read, so at least one location must
            // be configured. Its user fields and the control map are passed together to
            // MappingDataBuilder.ItalicizeMappedFields.
            MappingDataBuilder.ItalicizeMappedFields(fields, this.DirectoryImporterControlMap);
        }

        /// <summary>
        /// Method for handling pre-binding for data binding.
        /// </summary>
        protected override void PreBindPanelToData() {
            // Detaching first means that filling lists and setting selections during binding
            // cannot fire the department sync handlers, which would write into _user. The language
            // list and its Parse/Format handlers are set up before the main binding pass.
            this.DisconnectSelectedIndexChangedEventHandlers();
            BindLanguage();
        }

        /// <summary>
        /// Method for handling bind for data binding.
        /// </summary>
        protected override void BindPanelToData() {
            // The lookup lists are loaded before the user is bound, so the SelectedItem bindings
            // of the department, location and number boxes find their lists already in place.
            this.BindLookupLists();
            this.BindUser();
            this.BindUserDefined();
        }

        /// <summary>
        /// Performs additional formatting of data.
        /// </summary>
        private void languageComboBox_Format(object sender, ConvertEventArgs e) {
            // The user's LanguagePreference enum is turned into an int so it compares equal to the
            // TranslatId values the combo box uses as its ValueMember.
            e.Value = (int)e.Value;
        }

        /// <summary>
        /// Parse language as a LanguagePreference
        /// </summary>
        private void languageComboBox_Parse(object sender, ConvertEventArgs e) {
            // This reverses Format: the int selected value is cast back to LanguagePreference
            // before the binding writes it to the user.
            e.Value = (LanguagePreference)e.Value;
        }

        /// <summary>
        /// Method for handling post-binding for data binding.
        /// </summary>
        protected override void PostBindPanelToData() {
            // The handlers are reattached only after all binding is done, so user edits from now
            // on keep department and department number in step.
            this.ConnectSelectedIndexChangedEventHandlers();
            AdministrationHelperMethods.SetUpDepartmentLocationComboBoxsForAddOnTheFly(this);
            //workaround a bug that might cause a user to have no language preference in db
            if (_user.LanguagePreference == LanguagePreference.None) {
                // A user left with LanguagePreference.None gets English. This runs after binding,
                // so the data-bound value is replaced directly on the object.
                _user.LanguagePreference = LanguagePreference.English;
            }
        }

        /// <summary>
        /// Binds the user defined fields to the text box and the combo box.
        /// </summary>
        private void BindUserDefined() {
            BrariVan.Core.BOM.UserDefinedFieldsDictionary udfDictionary = _user.UserDefinedFields;
            // The user-type collection must hold at least two entries. Items 0 and 1 feed the two
            // user-defined text boxes, whose bindings read the Value property.
            BrariVan.Core.BOM.MappedFieldHelperCollection collection =udfDictionary[UserDefinedFieldType.User];
            udf1BindingSource.DataSource = collection[0];
            udf2BindingSource.DataSource = collection[1];
        }

        /// <summary>
        /// Method for binding the drop down list of language.
        /// </summary>
        private void BindLanguage() {
            this._languageDetailInfoCollection = this.GetSupportedLanguages();
            // The list is kept in _languageDetailInfoCollection. DisplayMember and ValueMember are
            // property names on the language items, resolved by name, so they must match exactly.
            this.languageComboBox.DataSource = this._languageDetailInfoCollection;
            this.languageComboBox.DisplayMember = LocalizedName;
            this.languageComboBox.ValueMember = TranslatId;
            // The indexer finds the SelectedValue binding to LanguagePreference that
            // InitializeComponent added. Without that binding, this lookup has nothing to attach
            // Parse and Format to.
            this.languageComboBox.DataBindings[SelectedValue].Parse += languageComboBox_Parse;
            this.languageComboBox.DataBindings[SelectedValue].Format += languageComboBox_Format;
        }

        /// <summary>
        /// Method for binding the user.
        /// </summary>
        private void BindUser() {
            // userBindingSource serves full name, title, employee ID and the selections of the
            // three lookup boxes and the language box. The contact objects get their own sources
            // because their boxes bind to Number or Address on those objects.
            this.userBindingSource.DataSource = _user;
            this.phoneContactBindingSource.DataSource = _user.Phone;
            this.faxContactBindingSource.DataSource = _user.Fax;
            this.emailContactBindingSource.DataSource = _user.Email;
        }

        /// <summary>
        /// Method for binding the lookup lists.
        /// </summary>
        private void BindLookupLists() {
            // Each helper receives the panel through its ILocationAndDepartmentHandler role and
            // stores a list through the collection properties below.
            AdministrationHelperMethods.BindDepartmentInfos(this);
            AdministrationHelperMethods.BindLocationInfos(this);
            AdministrationHelperMethods.BindDepartmentNumberInfos(this);
            // Each freshly loaded list is passed with the value the user already holds, so the
            // current department, location and number are checked against the lists the combo
            // boxes will select from.
            base.EnsureValueIsInList(_departmentInfos, _user.Department);
            base.EnsureValueIsInList(_locationInfos, _user.Location);
            base.EnsureValueIsInList(_departmentNumberInfos, _user.DepartmentNumber);
        }

        /// <summary>
        /// Method for getting the list of supported languages from the configuration file
        /// </summary>
        private LanguageDetailCollection GetSupportedLanguages() {
            return Localization.ConfigurationManager.SystemLanguageConfiguration.SupportedLanguages;
        }

        /// <summary>
        /// Gets the department combo box in the panel.
        /// </summary>
        /// <value>the department combo box in the panel.</value> 
        public BrariVanLabeledComboBox DepartmentComboBox {
            get { return departmentComboBox; }
        }

        /// <summary>
        /// Gets the department number combo box in the panel.
        /// </summary>
        /// <value>the department number combo box in the panel.</value>
        public BrariVanLabeledComboBox DepartmentNumberComboBox {
            get { return departmentNumberComboBox; }
        }

        /// <summary>
        /// Gets the location combo box in the panel.
        /// </summary>
        /// <value>the location combo box in the panel.</value>
        public BrariVanLabeledComboBox LocationComboBox {
            get { return locationComboBox; }
        }

        /// <summary>
        /// Gets or sets the collection of location infos stored on the panel.
        /// </summary>
        /// <value>the collection of location infos stored on the panel</value>
        public LocationInfoCollection LocationInfoCollection {
            // The setters let the helper methods put loaded collections onto the panel;
            // BindLookupLists reads them back through the fields.
            get { return _locationInfos; }
            set { _locationInfos = value; }
        }

        /// <summary>
        /// Gets or sets the collection of department infos stored on the panel.
        /// </summary>
        /// <value>the collection of department infos stored on the panel</value>
        public DepartmentInfoCollection DepartmentInfoCollection {
            get { return _departmentInfos; }
            set { _departmentInfos = value; }
        }

        /// <summary>
        /// Gets or sets the collection of department number infos stored on the panel.
        /// </summary>
        /// <value>the collection of department number infos stored on the panel</value>
        public DepartmentNumberInfoCollection DepartmentNumberInfoCollection {
            get { return _departmentNumberInfos; }
            set { _departmentNumberInfos = value; }
        }

        /// <summary>
        /// Gets the department changed event handler.
        /// </summary>
        /// <value>the department changed event handler.</value>
        public EventHandler DepartmentChanged {
            // A new delegate is built on each get. Removal with -= still works, because delegates
            // compare equal when their target and method match.
            get { return new EventHandler(this.departmentComboBox_SelectedIndexChanged); }
        }

        /// <summary>
        /// Gets the department number changed event handler.
        /// </summary>
        /// <value>the department number changed event handler.</value>
        public EventHandler DepartmentNumberChanged {
            get { return new EventHandler(this.departmentNumberComboBox_SelectedIndexChanged); }
        }

        /// <summary>
        /// Disconnects the selected index changed event handlers.
        /// </summary>
        public void DisconnectSelectedIndexChangedEventHandlers() {
            // Removing a handler that is not attached does nothing, so a second disconnect in a
            // row is harmless.
            this.departmentComboBox.SelectedIndexChanged -= this.DepartmentChanged;
            this.departmentNumberComboBox.SelectedIndexChanged -= this.DepartmentNumberChanged;
            this.departmentComboBox.ComboBox.TextChanged -= this.departmentComboBox_TextChanged;
        }

        /// <summary>
        /// Connects the selected index changed event handlers.
        /// </summary>
        public void ConnectSelectedIndexChangedEventHandlers() {
            // Each call adds one more subscription, so every connect must follow a disconnect, or
            // a handler runs twice per change.
            this.departmentComboBox.SelectedIndexChanged += this.DepartmentChanged;
            this.departmentNumberComboBox.SelectedIndexChanged += this.DepartmentNumberChanged;
            this.departmentComboBox.ComboBox.TextChanged += this.departmentComboBox_TextChanged;
        }

        /// <summary>
        /// Handles the TextChanged event of the departmentComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void departmentComboBox_TextChanged(object sender, EventArgs e) {
            // The DropDown style lets the user clear the text. An empty box falls back to the
            // first department, so the list must hold at least one item, and the number is then
            // synced to that choice.
            if (string.IsNullOrEmpty(this.departmentComboBox.Text)) {
                this.departmentComboBox.SelectedIndex = 0;
                this.UpdateDepartmentNumberAfterDepartmentChanged();
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the departmentComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void departmentComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.UpdateDepartmentNumberAfterDepartmentChanged();
        }

        /// <summary>
        /// Updates the department number combo box after department has changed.
        /// </summary>
        private void UpdateDepartmentNumberAfterDepartmentChanged() {
            // info is null when the selected item is not a DepartmentInfo. num is passed by ref so
            // the helper can replace the department number to suit the new department.
            DepartmentInfo info = this.departmentComboBox.SelectedItem as DepartmentInfo;
            DepartmentNumberInfo num = _user.DepartmentNumber;
            AdministrationHelperMethods.UpdateDepartmentNumberAfterDepartmentChanged(info, ref num, this);
            // The handlers are detached while _user is written. Otherwise, values flowing back
            // through the bindings into the combo boxes could fire these handlers again and loop.
            this.DisconnectSelectedIndexChangedEventHandlers();
            _user.Department = info;
            _user.DepartmentNumber = num;
            this.ConnectSelectedIndexChangedEventHandlers();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the departmentNumberComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void departmentNumberComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.UpdateDepartmentAfterDepartmentNumberChanged();
        }

        /// <summary>
        /// Updates the department combo box after department number has changed.
        /// </summary>
        private void UpdateDepartmentAfterDepartmentNumberChanged() {
            // The department comes from _user rather than from its combo box. It is passed by ref
            // so the helper can replace it to match the chosen number.
            DepartmentInfo department = _user.Department;
            DepartmentNumberInfo number = this.departmentNumberComboBox.SelectedItem as DepartmentNumberInfo;

            AdministrationHelperMethods.UpdateDepartmentAfterDepartmentNumberChanged(ref department, number, this);
            
            // As in the department path, the writes happen with handlers detached, and the number
            // is assigned before the department here.
            this.DisconnectSelectedIndexChangedEventHandlers();
            _user.DepartmentNumber = number;
            _user.Department = department;
            this.ConnectSelectedIndexChangedEventHandlers();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components holds the binding sources and the table layout organizer created in
            // InitializeComponent, so disposing it releases them with the panel.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._brariVanGroupBoxContactInfo = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fullNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.phoneTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.phoneContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.emailTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.emailContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userDef1TextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.udf1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.titleTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.alternateTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.faxContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.employeeIDTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.userDef2TextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.udf2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._brariVanGroupBoxRegionalInfo = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.departmentComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.departmentInfoCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.locationComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.locationInfoCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.departmentNumberComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.departmentNumberInfoCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.languageComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this._brariVanGroupBoxContactInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneContactBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailContactBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faxContactBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf2BindingSource)).BeginInit();
            this._brariVanGroupBoxRegionalInfo.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.departmentInfoCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationInfoCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentNumberInfoCollectionBindingSource)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _brariVanGroupBoxContactInfo
            // 
            this._brariVanGroupBoxContactInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._brariVanGroupBoxContactInfo.Controls.Add(this.tableLayoutPanel1);
            this._brariVanGroupBoxContactInfo.Location = new System.Drawing.Point(0, 0);
            this._brariVanGroupBoxContactInfo.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this._brariVanGroupBoxContactInfo.Name = "_brariVanGroupBoxContactInfo";
            this._brariVanGroupBoxContactInfo.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this._brariVanGroupBoxContactInfo.Size = new System.Drawing.Size(455, 209);
            this._brariVanGroupBoxContactInfo.TabIndex = 0;
            this._brariVanGroupBoxContactInfo.TabStop = false;
            this._brariVanGroupBoxContactInfo.Text = "Contact Information";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.fullNameTextBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.phoneTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.emailTextBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.userDef1TextBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.titleTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.alternateTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.employeeIDTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.userDef2TextBox, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 176);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // fullNameTextBox
            // 
            this.fullNameTextBox.Caption = "Full Name:";
            this.fullNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userBindingSource, "FullName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.fullNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fullNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.fullNameTextBox.FormKey = null;
            this.fullNameTextBox.HasPaddingForErrorIcon = true;
            this.fullNameTextBox.Location = new System.Drawing.Point(0, 0);
            this.fullNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.fullNameTextBox.Name = "fullNameTextBox";
            this.fullNameTextBox.Size = new System.Drawing.Size(220, 36);
            this.fullNameTextBox.TabIndex = 0;
            // 
            // userBindingSource
            // 
            this.userBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.User);
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Caption = "Phone:";
            this.phoneTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.phoneContactBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.phoneTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.phoneTextBox.FormKey = null;
            this.phoneTextBox.HasPaddingForErrorIcon = true;
            this.phoneTextBox.Location = new System.Drawing.Point(0, 46);
            this.phoneTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Size = new System.Drawing.Size(220, 36);
            this.phoneTextBox.TabIndex = 2;
            // 
            // phoneContactBindingSource
            // 
            this.phoneContactBindingSource.DataSource = typeof(BrariVan.Core.BOM.PhoneContact);
            // 
            // emailTextBox
            // 
            this.emailTextBox.Caption = "E-mail:";
            this.emailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.emailContactBindingSource, "Address", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.emailTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.emailTextBox.FormKey = null;
            this.emailTextBox.HasPaddingForErrorIcon = true;
            this.emailTextBox.Location = new System.Drawing.Point(0, 92);
            this.emailTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(220, 36);
            this.emailTextBox.TabIndex = 4;
            // 
            // emailContactBindingSource
            // 
            this.emailContactBindingSource.DataSource = typeof(BrariVan.Core.BOM.EmailContact);
            // 
            // userDef1TextBox
            // 
            this.userDef1TextBox.Caption = "User Def. 1:";
            this.userDef1TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf1BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.userDef1TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDef1TextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userDef1TextBox.FormKey = null;
            this.userDef1TextBox.HasPaddingForErrorIcon = true;
            this.userDef1TextBox.Location = new System.Drawing.Point(0, 138);
            this.userDef1TextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.userDef1TextBox.Name = "userDef1TextBox";
            this.userDef1TextBox.Size = new System.Drawing.Size(220, 39);
            this.userDef1TextBox.TabIndex = 6;
            // 
            // udf1BindingSource
            // 
            this.udf1BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // titleTextBox
            // 
            this.titleTextBox.Caption = "Title:";
            this.titleTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userBindingSource, "Title", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.titleTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.titleTextBox.FormKey = null;
            this.titleTextBox.HasPaddingForErrorIcon = true;
            this.titleTextBox.Location = new System.Drawing.Point(230, 0);
            this.titleTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(210, 36);
            this.titleTextBox.TabIndex = 1;
            // 
            // alternateTextBox
            // 
            this.alternateTextBox.Caption = "Alternate:";
            this.alternateTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.faxContactBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.alternateTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alternateTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.alternateTextBox.FormKey = null;
            this.alternateTextBox.HasPaddingForErrorIcon = true;
            this.alternateTextBox.Location = new System.Drawing.Point(230, 46);
            this.alternateTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.alternateTextBox.Name = "alternateTextBox";
            this.alternateTextBox.Size = new System.Drawing.Size(210, 36);
            this.alternateTextBox.TabIndex = 3;
            // 
            // faxContactBindingSource
            // 
            this.faxContactBindingSource.DataSource = typeof(BrariVan.Core.BOM.FaxContact);
            // 
            // employeeIDTextBox
            // 
            this.employeeIDTextBox.Caption = "Employee ID:";
            this.employeeIDTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userBindingSource, "EmployeeId", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.employeeIDTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeIDTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.employeeIDTextBox.FormKey = null;
            this.employeeIDTextBox.HasPaddingForErrorIcon = true;
            this.employeeIDTextBox.Location = new System.Drawing.Point(230, 92);
            this.employeeIDTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.employeeIDTextBox.Name = "employeeIDTextBox";
            this.employeeIDTextBox.Size = new System.Drawing.Size(210, 36);
            this.employeeIDTextBox.TabIndex = 5;
            // 
            // userDef2TextBox
            // 
            this.userDef2TextBox.Caption = "User Def. 2:";
            this.userDef2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf2BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.userDef2TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDef2TextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userDef2TextBox.FormKey = null;
            this.userDef2TextBox.HasPaddingForErrorIcon = true;
            this.userDef2TextBox.Location = new System.Drawing.Point(230, 138);
            this.userDef2TextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.userDef2TextBox.Name = "userDef2TextBox";
            this.userDef2TextBox.Size = new System.Drawing.Size(210, 39);
            this.userDef2TextBox.TabIndex = 7;
            // 
            // udf2BindingSource
            // 
            this.udf2BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // _brariVanGroupBoxRegionalInfo
            // 
            this._brariVanGroupBoxRegionalInfo.Controls.Add(this.tableLayoutPanel2);
            this._brariVanGroupBoxRegionalInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this._brariVanGroupBoxRegionalInfo.Location = new System.Drawing.Point(0, 224);
            this._brariVanGroupBoxRegionalInfo.Margin = new System.Windows.Forms.Padding(0, 15, 5, 0);
            this._brariVanGroupBoxRegionalInfo.Name = "_brariVanGroupBoxRegionalInfo";
            this._brariVanGroupBoxRegionalInfo.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this._brariVanGroupBoxRegionalInfo.Size = new System.Drawing.Size(455, 118);
            this._brariVanGroupBoxRegionalInfo.TabIndex = 1;
            this._brariVanGroupBoxRegionalInfo.TabStop = false;
            this._brariVanGroupBoxRegionalInfo.Text = "Regional Information";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.departmentComboBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.locationComboBox, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.departmentNumberComboBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.languageComboBox, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(440, 85);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // departmentComboBox
            // 
            this.departmentComboBox.Caption = "Department:";
            this.departmentComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.userBindingSource, "Department", true));
            this.departmentComboBox.DataSource = null;
            this.departmentComboBox.DisplayMember = "Name";
            this.departmentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.departmentComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentComboBox.FormKey = null;
            this.departmentComboBox.HasPaddingForErrorIcon = true;
            this.departmentComboBox.IsHyperLink = true;
            this.departmentComboBox.Location = new System.Drawing.Point(0, 0);
            this.departmentComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.departmentComboBox.Name = "departmentComboBox";
            this.departmentComboBox.Size = new System.Drawing.Size(220, 37);
            this.departmentComboBox.TabIndex = 8;
            // 
            // departmentInfoCollectionBindingSource
            // 
            this.departmentInfoCollectionBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.DepartmentInfoCollection);
            // 
            // locationComboBox
            // 
            this.locationComboBox.Caption = "Location:";
            this.locationComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.userBindingSource, "Location", true));
            this.locationComboBox.DataSource = null;
            this.locationComboBox.DisplayMember = "Name";
            this.locationComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.locationComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.locationComboBox.FormKey = null;
            this.locationComboBox.HasPaddingForErrorIcon = true;
            this.locationComboBox.IsHyperLink = true;
            this.locationComboBox.Location = new System.Drawing.Point(0, 47);
            this.locationComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.locationComboBox.Name = "locationComboBox";
            this.locationComboBox.Size = new System.Drawing.Size(220, 38);
            this.locationComboBox.TabIndex = 10;
            // 
            // locationInfoCollectionBindingSource
            // 
            this.locationInfoCollectionBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.LocationInfoCollection);
            // 
            // departmentNumberComboBox
            // 
            this.departmentNumberComboBox.Caption = "Department Number:";
            this.departmentNumberComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.userBindingSource, "DepartmentNumber", true));
            this.departmentNumberComboBox.DataSource = null;
            this.departmentNumberComboBox.DisplayMember = "Number";
            this.departmentNumberComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.departmentNumberComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentNumberComboBox.FormKey = null;
            this.departmentNumberComboBox.HasPaddingForErrorIcon = true;
            this.departmentNumberComboBox.IsHyperLink = true;
            this.departmentNumberComboBox.Location = new System.Drawing.Point(230, 0);
            this.departmentNumberComboBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.departmentNumberComboBox.Name = "departmentNumberComboBox";
            this.departmentNumberComboBox.Size = new System.Drawing.Size(210, 37);
            this.departmentNumberComboBox.TabIndex = 9;
            // 
            // departmentNumberInfoCollectionBindingSource
            // 
            this.departmentNumberInfoCollectionBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.DepartmentNumberInfoCollection);
            // 
            // languageComboBox
            // 
            this.languageComboBox.Caption = "Language:";
            this.languageComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.userBindingSource, "LanguagePreference", true));
            this.languageComboBox.DataSource = null;
            this.languageComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.languageComboBox.FormKey = null;
            this.languageComboBox.HasPaddingForErrorIcon = true;
            this.languageComboBox.Location = new System.Drawing.Point(230, 47);
            this.languageComboBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(210, 38);
            this.languageComboBox.TabIndex = 11;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this._brariVanGroupBoxContactInfo, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this._brariVanGroupBoxRegionalInfo, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(460, 345);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // UserGeneralPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf9.ComponentName = "_brariVanGroupBoxContactInfo";
            metadataLeaf9.Id = 941;
            metadataLeaf9.ThisComponent = this._brariVanGroupBoxContactInfo;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 942;
            metadataLeaf2.ThisComponent = this.fullNameTextBox;
            metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf3.Id = 944;
            metadataLeaf3.ThisComponent = this.phoneTextBox;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 946;
            metadataLeaf4.ThisComponent = this.emailTextBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 948;
            metadataLeaf5.ThisComponent = this.userDef1TextBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf6.Id = 943;
            metadataLeaf6.ThisComponent = this.titleTextBox;
            metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf7.Id = 945;
            metadataLeaf7.ThisComponent = this.alternateTextBox;
            metadataLeaf8.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf8.Id = 947;
            metadataLeaf8.ThisComponent = this.employeeIDTextBox;
            metadataLeaf10.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf10.Id = 949;
            metadataLeaf10.ThisComponent = this.userDef2TextBox;
            metadataLeaf11.ComponentName = "_brariVanGroupBoxRegionalInfo";
            metadataLeaf11.Id = 950;
            metadataLeaf11.ThisComponent = this._brariVanGroupBoxRegionalInfo;
            metadataLeaf12.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf12.Id = 951;
            metadataLeaf12.ThisComponent = this.departmentComboBox;
            metadataLeaf13.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf13.Id = 953;
            metadataLeaf13.ThisComponent = this.locationComboBox;
            metadataLeaf14.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf14.Id = 952;
            metadataLeaf14.ThisComponent = this.departmentNumberComboBox;
            metadataLeaf15.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf15.Id = 954;
            metadataLeaf15.ThisComponent = this.languageComboBox;
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.MetadataIds.Add(metadataLeaf15);
            this.Name = "UserGeneralPanel";
            this.Size = new System.Drawing.Size(460, 345);
            this.ConsolidateMetadataIds();
            this._brariVanGroupBoxContactInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneContactBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailContactBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faxContactBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf2BindingSource)).EndInit();
            this._brariVanGroupBoxRegionalInfo.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.departmentInfoCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationInfoCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentNumberInfoCollectionBindingSource)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These strings are the language items' display and value property names and the combo box
        /// property whose binding gets Parse and Format. Binding looks them up by name at runtime.
        /// </summary>
        private const string LocalizedName = "LocalizedName";
        private const string TranslatId = "TranslatId";
        private const string SelectedValue = "SelectedValue";
        /// <summary>
        /// These lookup lists are filled by the helper methods through the public properties and
        /// checked against the user's current values in BindLookupLists.
        /// </summary>
        private DepartmentInfoCollection _departmentInfos;
        private DepartmentNumberInfoCollection _departmentNumberInfos;
        private LocationInfoCollection _locationInfos;
        private LanguageDetailCollection _languageDetailInfoCollection;
        private BrariVanForm _parentForm;
        /// <summary>
        /// The user edited by this instance of the panel.
        /// </summary>
        private User _user;
        private System.ComponentModel.IContainer components;
        private BrariVanGroupBox _brariVanGroupBoxContactInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanGroupBox _brariVanGroupBoxRegionalInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private BrariVanLabeledTextBox fullNameTextBox;
        private BrariVanLabeledTextBox phoneTextBox;
        private BrariVanLabeledTextBox emailTextBox;
        private BrariVanLabeledTextBox userDef1TextBox;
        private BrariVanLabeledTextBox titleTextBox;
        private BrariVanLabeledTextBox alternateTextBox;
        private BrariVanLabeledTextBox employeeIDTextBox;
        private BrariVanLabeledTextBox userDef2TextBox;
        private BrariVanLabeledComboBox departmentComboBox;
        private BrariVanLabeledComboBox locationComboBox;
        private BrariVanLabeledComboBox departmentNumberComboBox;
        private BrariVanLabeledComboBox languageComboBox;
        /// <summary>
        /// The designer gives these binding sources only a type. BindUser and BindUserDefined
        /// assign the real objects when the panel is bound.
        /// </summary>
        private System.Windows.Forms.BindingSource userBindingSource;
        private System.Windows.Forms.BindingSource phoneContactBindingSource;
        private System.Windows.Forms.BindingSource faxContactBindingSource;
        private System.Windows.Forms.BindingSource emailContactBindingSource;
        private System.Windows.Forms.BindingSource departmentInfoCollectionBindingSource;
        private System.Windows.Forms.BindingSource departmentNumberInfoCollectionBindingSource;
        private System.Windows.Forms.BindingSource locationInfoCollectionBindingSource;
        private System.Windows.Forms.BindingSource udf1BindingSource;
        private System.Windows.Forms.BindingSource udf2BindingSource;
        private TableLayoutOrganizer tableLayoutOrganizer1;
    }
}
