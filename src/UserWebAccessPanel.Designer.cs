namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UserWebAccessPanel
    {
        #region IGuidedStepHost Members

        void BrariVan.Application.Framework.WinForms.IGuidedStepHost.PerformStep(BrariVan.Application.Framework.WinForms.GuidedStep guidedStep)
        {

        }

        BrariVan.Application.Framework.WinForms.BalloonDescriptor BrariVan.Application.Framework.WinForms.IGuidedStepHost.RegisterStepHandlers(BrariVan.Application.Framework.WinForms.GuidedStep guidedStep)
        {
            Control guidesStepControl = null;
            BrariVan.Application.Framework.WinForms.AnchorPosition position = BrariVan.Application.Framework.WinForms.AnchorPosition.BottomCenter;
            Point offset = Point.Empty;
            BrariVan.Application.Framework.WinForms.BeakPosition beakPosition = BrariVan.Application.Framework.WinForms.BeakPosition.BottomCenter;

            switch (guidedStep.FullName) 
            {
                case "CreateRequestor.ClickWindowsAuthCheckBox":
                    guidesStepControl = this.authenticationCheckBox;
                    position = BrariVan.Application.Framework.WinForms.AnchorPosition.BottomLeft;
                    beakPosition = BrariVan.Application.Framework.WinForms.BeakPosition.TopLeft;

                    //turn on manual completion if the checkbox was already checked.
                    guidedStep.AllowManualCompletion = this.authenticationCheckBox.Checked;
                    this.authenticationCheckBox.CheckedChanged += new EventHandler(OnAuthenticationCheckBoxChecked);

                    //Check the grant access checkbox if the user opts to Use Windows Authentication.
                    this.grantAccessToSelfServiceCheckBox.Checked = true;

                    break;
                case "CreateRequestor.EnterLoginName":
                    guidesStepControl = this.loginNameTextBox.Control;
                    position = BrariVan.Application.Framework.WinForms.AnchorPosition.BottomLeft;
                    beakPosition = BrariVan.Application.Framework.WinForms.BeakPosition.TopCenter;
                    guidedStep.AllowManualCompletion = false;
                    this.loginNameTextBox.Control.TextChanged += new EventHandler(OnLoginNameChanged);

                    break;
            }

            return new BrariVan.Application.Framework.WinForms.BalloonDescriptor(guidesStepControl, position, offset, beakPosition);
        }

        BrariVan.Application.Framework.WinForms.IGuidedStepHost BrariVan.Application.Framework.WinForms.IGuidedStepHost.UnregisterStepHandlers(BrariVan.Application.Framework.WinForms.GuidedStep guidedStep)
        {
            BrariVan.Application.Framework.WinForms.IGuidedStepHost returnHost = null;

            switch (guidedStep.FullName)
            {
                case "CreateRequestor.ClickWindowsAuthCheckBox":
                    this.authenticationCheckBox.CheckedChanged -= new EventHandler(OnAuthenticationCheckBoxChecked);
                    returnHost = this.FindForm() as BrariVan.Application.Framework.WinForms.IGuidedStepHost;

                    break;
                case "CreateRequestor.EnterLoginName":
                    this.loginNameTextBox.Control.TextChanged -= new EventHandler(OnLoginNameChanged);
                    returnHost = this.FindForm() as BrariVan.Application.Framework.WinForms.IGuidedStepHost;

                    break;
                default:
                    break;
            }

            return returnHost;
        }


        private void OnAuthenticationCheckBoxChecked(object sender, EventArgs e) 
        {
            if (BrariVan.Application.Framework.WinForms.GuidedTaskManager.Instance.CurrentStep != null) 
            {
                switch (
                    BrariVan.Application.Framework.WinForms.GuidedTaskManager.Instance.CurrentStep.FullName) 
                {
                    case "CreateRequestor.ClickWindowsAuthCheckBox":
                        if (this.authenticationCheckBox.Checked) 
                        {
                            BrariVan.Application.Framework.WinForms.GuidedTaskManager.Instance.CompleteCurrentStep();
                        }
                        break;
                }
            }
        }

        private void OnLoginNameChanged(object sender, EventArgs e) 
        {
            if (BrariVan.Application.Framework.WinForms.GuidedTaskManager.Instance.CurrentStep != null) 
            {
                switch (
                    BrariVan.Application.Framework.WinForms.GuidedTaskManager.Instance.CurrentStep.FullName) 
                {
                    case "CreateRequestor.EnterLoginName":
                        BrariVan.Application.Framework.WinForms.GuidedTaskManager.Instance.CurrentStep.AllowManualCompletion 
                            = !string.IsNullOrEmpty(this.loginNameTextBox.Control.Text);
                        break;
                }
            }
        }

        #endregion



        #region Fields
        private System.ComponentModel.IContainer components;
        System.Collections.Generic.Dictionary<string, string> _userSids = new System.Collections.Generic.Dictionary<string, string>();
        private BrariVan.Core.DataAccess.DBSession _session;
        private BrariVan.Core.BOM.Administration.User _user;
        private BrariVan.Core.BOM.Administration.User _userReassigned;  
        private bool _reassignPromptAllowed;
        private const int AccountSelectorDialogTitle = 1411;
        private const int LoginNameIsDuplicateMetadataID = 1403;
        private const int LoginRequiredErrorMessageId = 1894;
        private const int WindowsLoginRequiredErrorMessageId = 1895;
        private const int WindowsLoginNameNotUniquePromptCaptionId = 1912;
        private const int WindowsLoginNameNotUniqueErrorMessageId = 1913;
        private const int WindowsLoginNameNotUniquePromptMessageId = 1899;
        private const int WindowsLoginNameNotValidErrorMessageId = 1963;
        private const int SelfServiceUserLicenseExceededMessageId = 1981;
        private string Checked = "Checked";
        private const string UserSidPath = "ROOT\\CIMV2:Win32_UserAccount.Domain=\"{0}\",Name=\"{1}\"";
        private const string SidName = "SID";
        private bool _userUsesLicense;
        System.Collections.Generic.Dictionary<string, System.Windows.Forms.Control> DirectoryImporterControlMap = new System.Collections.Generic.Dictionary<string, System.Windows.Forms.Control>();
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox loginInformationGroupBox;
        private System.Windows.Forms.TableLayoutPanel selfServiceLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox cannotChangePasswordCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox mustChangePasswordCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox authenticationCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledButtonTextBox loginNameTextBox;
        private System.Windows.Forms.BindingSource internalAuthorizationInfoBindingSource;
        private System.Windows.Forms.BindingSource selfServiceBindingSource;
        private System.Windows.Forms.BindingSource windowsAuthorizationInfoBindingSource;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.BindingSource authorizationInfoBindingSource;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox webAccessRightsGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox loginTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox passwordTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox grantAccessToSelfServiceCheckBox;
        #endregion


        #region Constructors
        public UserWebAccessPanel(BrariVan.Application.Framework.WinForms.BrariVanForm parentForm)
            : base(parentForm)
        {
            _session = parentForm.DBSession;
            _user = this.ParentBrariVanForm.EditableObject as BrariVan.Core.BOM.Administration.User;

            if (!string.IsNullOrEmpty(_user.SelfService.AuthorizationInfo.Windows.DomainUser)
                && !string.IsNullOrEmpty(_user.SelfService.AuthorizationInfo.Windows.SecurityIdentifier))
            {
                _userSids[_user.SelfService.AuthorizationInfo.Windows.DomainUser] = _user.SelfService.AuthorizationInfo.Windows.SecurityIdentifier;
            }

            _userUsesLicense = _user.SelfService.IsLicensed;
            InitializeComponent();

            this.SetupDirectoryImporter();

            SetupCustomControlValidation();
            
        }

        private void SetupCustomControlValidation()
        {
          
            BrariVan.Application.Framework.WinForms.ValidatorManager.RegisterCustomValidator(
            this.ParentBrariVanForm,
            this.loginNameTextBox,
            -1,
            new BrariVan.Application.Framework.WinForms.CustomValidator.ValidatingEventHandler(loginNameValidator_Validating));

            BrariVan.Application.Framework.WinForms.ValidatorManager.RegisterCustomValidator(
               this.ParentBrariVanForm,
               this.loginTextBox,
               -1,
               new BrariVan.Application.Framework.WinForms.CustomValidator.ValidatingEventHandler(loginValidator_Validating));

            BrariVan.Application.Framework.WinForms.CustomValidator controlValidator = BrariVan.Application.Framework.WinForms.ValidatorManager.RegisterCustomValidator(
               this.ParentBrariVanForm,
               this.grantAccessToSelfServiceCheckBox,
               -1,
               new BrariVan.Application.Framework.WinForms.CustomValidator.ValidatingEventHandler(grantAccessCheckBoxValidator_Validating));

            controlValidator.ErrorMessage = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(SelfServiceUserLicenseExceededMessageId),
                AdministrationAddIn.Instance.AdministrationModule.Service.GetTotalLicenseCount(BrariVan.Core.BOM.Administration.LicenseTypeValue.SelfService));

        
        }

        private void loginNameValidator_Validating(object sender, BrariVan.Application.Framework.WinForms.ValidatingCancelEventArgs e)
        {
            // The Windows account is checked only while Windows authentication is on: it is
            // required, and must be written as DOMAIN\user.
            string loginName = loginNameTextBox.Text.Trim();
            e.ValidationStatus = BrariVan.Application.Framework.WinForms.ControlValidationStatus.Valid;
            if (!this.authenticationCheckBox.Checked)
            {
                return;
            }
            if (loginName.Length == 0)
            {
                ((BrariVan.Application.Framework.WinForms.CustomValidator)sender).ErrorMessage = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(WindowsLoginRequiredErrorMessageId);
                e.ValidationStatus = BrariVan.Application.Framework.WinForms.ControlValidationStatus.Error;
            }
            else if (loginName.IndexOf('\\') <= 0)
            {
                ((BrariVan.Application.Framework.WinForms.CustomValidator)sender).ErrorMessage = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(WindowsLoginNameNotValidErrorMessageId);
                e.ValidationStatus = BrariVan.Application.Framework.WinForms.ControlValidationStatus.Error;
            }
        }

        private void loginValidator_Validating(object sender, BrariVan.Application.Framework.WinForms.ValidatingCancelEventArgs e)
        {
            string userName = loginTextBox.Text.Trim();
            e.ValidationStatus = BrariVan.Application.Framework.WinForms.ControlValidationStatus.Valid;

            if (AdministrationHelperMethods.IsDuplicateLoginName(userName, _user))
            {
                ((BrariVan.Application.Framework.WinForms.CustomValidator)sender).ErrorMessage = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LoginNameIsDuplicateMetadataID);
                e.ValidationStatus = BrariVan.Application.Framework.WinForms.ControlValidationStatus.Error;
            }

            if (grantAccessToSelfServiceCheckBox.Checked && loginTextBox.Text.Trim().Length == 0 && !this.authenticationCheckBox.Checked)
            {
                ((BrariVan.Application.Framework.WinForms.CustomValidator)sender).ErrorMessage = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LoginRequiredErrorMessageId);
                e.ValidationStatus = BrariVan.Application.Framework.WinForms.ControlValidationStatus.Error;
            }
        }

        private void grantAccessCheckBoxValidator_Validating(object sender, BrariVan.Application.Framework.WinForms.ValidatingCancelEventArgs e)
        {
            e.ValidationStatus = BrariVan.Application.Framework.WinForms.ControlValidationStatus.Valid;

            if (this.grantAccessToSelfServiceCheckBox.Checked && IsUserLicenseCountViolating())
            {
                e.ValidationStatus = BrariVan.Application.Framework.WinForms.ControlValidationStatus.Error;
            }
  
            this._session = this._session.Connect();
           
            using (this._session)
            {
              
                try
                {
                    AdministrationAddIn.Instance.AdministrationModule.Service.AllocateSelfServiceLicense(
                        _session, _user, grantAccessToSelfServiceCheckBox.Checked);
                }
                catch (BrariVan.Business.Administration.LicenseUnavailableException)
                {
                    e.ValidationStatus = BrariVan.Application.Framework.WinForms.ControlValidationStatus.Error;
                }
            }

        }
        #endregion

        #region Overrides

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
            this.selfServiceBindingSource.DataSource = this._user.SelfService;
            this.internalAuthorizationInfoBindingSource.DataSource = this._user.SelfService.AuthorizationInfo.Internal;
            this.windowsAuthorizationInfoBindingSource.DataSource = this._user.SelfService.AuthorizationInfo.Windows;
            this.authenticationCheckBox.DataBindings[Checked].Parse += new ConvertEventHandler(authenticationCheckBox_Parse);
            this.authenticationCheckBox.DataBindings[Checked].Format += new ConvertEventHandler(authenticationCheckBox_Format);
        }

        void authenticationCheckBox_Format(object sender, ConvertEventArgs e)
        {
            if ((BrariVan.Core.BOM.Administration.AuthorizationType)e.Value == BrariVan.Core.BOM.Administration.AuthorizationType.Windows)
            {
                e.Value = true;
            }
            else
            {
                e.Value = false;
            }
        }

        void authenticationCheckBox_Parse(object sender, ConvertEventArgs e)
        {
            if ((bool)e.Value)
            {
                e.Value = BrariVan.Core.BOM.Administration.AuthorizationType.Windows;
            }
            else
            {
                e.Value = BrariVan.Core.BOM.Administration.AuthorizationType.Internal;
            }
        }


        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            this.grantAccessToSelfServiceCheckBox.Checked = this._user.SelfService.IsLicensed;
        }


        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            this.SetAuthenticationEnabledState(this.authenticationCheckBox.Checked);
            this.loginNameTextBox.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
            passwordTextBox.DataBindings["Text"].Format += new ConvertEventHandler(passwordTextBox_Format);
            passwordTextBox.DataBindings["Text"].Parse += new ConvertEventHandler(passwordTextBox_Parse);
            
            this.loginNameTextBox.ValidateChildren();

        }

        void passwordTextBox_Parse(object sender, ConvertEventArgs e)
        {
            string value = (string)e.Value;
            e.Value = BrariVan.Utility.Encryption.ComponentEncryption.EncryptData(value);
        }

        void passwordTextBox_Format(object sender, ConvertEventArgs e)
        {
            string encrypted = (string)e.Value;
            e.Value = BrariVan.Utility.Encryption.ComponentEncryption.DecryptData(encrypted);
        }
        #endregion

        #region Event Handlers
        void TextBox_TextChanged(object sender, EventArgs e)
        {
            this._userReassigned = null;
            this._reassignPromptAllowed = true;
        }

        void loginNameTextBox_ButtonClick(object sender, EventArgs e)
        {
            string newFriendlyName;

            if (BrariVan.Application.Framework.WinForms.IDsObjectPickerDialog.SelectUser(out newFriendlyName))
            {
                this._user.SelfService.AuthorizationInfo.Windows.DomainUser = newFriendlyName;
                this.loginNameTextBox.ValidateChildren();
            }
        }

     
        private void authenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetAuthenticationEnabledState(authenticationCheckBox.Checked);
            this.loginTextBox.ValidateChildren();
            this.loginNameTextBox.ValidateChildren();
        }
        #endregion

        #region Public
        public void PersistSelfService()
        {
            string sid = GetUserSid(this._user.SelfService.AuthorizationInfo.Windows.DomainUser);

            if (this._user.SelfService.AuthorizationInfo.Windows.SecurityIdentifier != sid)
            {
                this._user.SelfService.AuthorizationInfo.Windows.SecurityIdentifier = sid;
            }

            if (this._userReassigned != null)
            {
                AdministrationAddIn.Instance.AdministrationModule.Service.PersistUser(this.ParentBrariVanForm.DBSession, this._userReassigned);
            }
        }
        #endregion

        #region Private
        private void SetAuthenticationEnabledState(bool isEnabled)
        {
            this.loginNameTextBox.Enabled = isEnabled;
        }

        private string GetUserSid(string domainUser)
        {
            string sid = null;

            if (!string.IsNullOrEmpty(domainUser))
            {
                if (_userSids.ContainsKey(domainUser))
                {
                    sid = _userSids[domainUser];
                }
                else
                {
                    string domainName = string.Empty;
                    string userName = string.Empty;

                    int delimiter = domainUser.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

                    if (delimiter != -1)
                    {
                        if (delimiter > 0)
                            domainName = domainUser.Substring(0,delimiter);
                        userName = domainUser.Substring(delimiter+1);
                    }
                    else
                    {
                        userName = domainUser;
                    }


            
                    domainName = domainName.Trim();
                    userName = userName.Trim();

                    if (!string.IsNullOrEmpty(userName))
                    {
                        using (new BrariVan.Application.Framework.WinForms.WaitCursor())
                        {
                            sid = GetUserSidFromWmi(domainName, userName);

                            if (sid == null)
                            {
                                sid = GetUserSidFromDirectory(domainName, userName);
                            }

                            _userSids.Add(domainUser, sid);
                        }
                    }
                }
            }

            return sid;
        }

        private string GetUserSidFromDirectory(string domainName, string userName)
        {
            string sid = null;

            try
            {
                if (string.IsNullOrEmpty(domainName))
                {
                    domainName = System.Environment.MachineName;
                }

                string searchPath = string.Format("WinNT://{0}/{1}", domainName, userName);
                System.DirectoryServices.DirectoryEntry entry = new System.DirectoryServices.DirectoryEntry(searchPath, null, null, System.DirectoryServices.AuthenticationTypes.Secure);
                sid = new System.Security.Principal.SecurityIdentifier((byte[])entry.Properties["objectSid"][0], 0).Value;
            }
            catch (Exception ex)
            {
                BrariVan.Utility.Common.Logging.Log.Error(ex, "Cannot validate user name: {0}\\{1}", domainName, userName);
            }

            return sid;
        }

        private string GetUserSidFromWmi(string domainName, string userName)
        {
            string sid = null;

            try
            {
                string searchPath = string.Format(UserSidPath, domainName, userName);
                System.Management.ManagementPath path = new System.Management.ManagementPath(searchPath);
                System.Management.ManagementObject user = new System.Management.ManagementObject(path);

                return user[SidName].ToString();
            }
            catch (Exception ex)
            {
                BrariVan.Utility.Common.Logging.Log.Error(ex, "Cannot validate user name: {0}\\{1}", domainName, userName);
            }

            return sid;
        }

        private bool IsUserLicenseCountViolating()
        {
            bool licenseExceeded = false;
            // check license
            int license = AdministrationAddIn.Instance.AdministrationModule.Service.GetAvailableLicenseCount(BrariVan.Core.BOM.Administration.LicenseTypeValue.SelfService);

            if (license <= 0 && !_userUsesLicense)
            {
                licenseExceeded = true;
            }
            return licenseExceeded;
        }

        private void SetupDirectoryImporter()
        {
            this.DirectoryImporterControlMap.Add(
                "LOGIN",
                this.loginTextBox.TextBox);
            this.DirectoryImporterControlMap.Add(
                "NTACCOUNT",
                this.loginNameTextBox.TextBox);
            
            BrariVan.Core.DirectoryImporter.DirectoryImporterConfigurationManager configurationManager = new BrariVan.Core.DirectoryImporter.DirectoryImporterConfigurationManager();

            BrariVan.Core.DirectoryImporter.ImportFieldCollection userMapping = configurationManager.LocationConfiguration.DirectoryLocations[0].UserFields;

            MappingDataBuilder.ItalicizeMappedFields(userMapping, DirectoryImporterControlMap);
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.webAccessRightsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.grantAccessToSelfServiceCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.loginInformationGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.selfServiceLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.loginTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.internalAuthorizationInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cannotChangePasswordCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.selfServiceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mustChangePasswordCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.authenticationCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.passwordTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.loginNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledButtonTextBox();
            this.windowsAuthorizationInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.authorizationInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.webAccessRightsGroupBox.SuspendLayout();
            this.loginInformationGroupBox.SuspendLayout();
            this.selfServiceLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.internalAuthorizationInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfServiceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsAuthorizationInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorizationInfoBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(455, 26);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Self-Service provides users with a way to submit Work Orders and check the status of any open Work Orders.";
            // 
            // webAccessRightsGroupBox
            // 
            this.webAccessRightsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webAccessRightsGroupBox.Controls.Add(this.grantAccessToSelfServiceCheckBox);
            this.webAccessRightsGroupBox.Location = new System.Drawing.Point(0, 241);
            this.webAccessRightsGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.webAccessRightsGroupBox.Name = "webAccessRightsGroupBox";
            this.webAccessRightsGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 20, 10);
            this.webAccessRightsGroupBox.Size = new System.Drawing.Size(455, 50);
            this.webAccessRightsGroupBox.TabIndex = 2;
            this.webAccessRightsGroupBox.TabStop = false;
            this.webAccessRightsGroupBox.Text = "_Web Access Rights";
            // 
            // grantAccessToSelfServiceCheckBox
            // 
            this.grantAccessToSelfServiceCheckBox.AutoSize = true;
            this.grantAccessToSelfServiceCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grantAccessToSelfServiceCheckBox.Location = new System.Drawing.Point(10, 24);
            this.grantAccessToSelfServiceCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.grantAccessToSelfServiceCheckBox.Name = "grantAccessToSelfServiceCheckBox";
            this.grantAccessToSelfServiceCheckBox.Size = new System.Drawing.Size(425, 16);
            this.grantAccessToSelfServiceCheckBox.TabIndex = 1;
            this.grantAccessToSelfServiceCheckBox.Text = "_Access to Self-Service Web";
            this.grantAccessToSelfServiceCheckBox.UseVisualStyleBackColor = true;
            // 
            // loginInformationGroupBox
            // 
            this.loginInformationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.loginInformationGroupBox.Controls.Add(this.selfServiceLayoutPanel);
            this.loginInformationGroupBox.Location = new System.Drawing.Point(0, 36);
            this.loginInformationGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 5, 15);
            this.loginInformationGroupBox.Name = "loginInformationGroupBox";
            this.loginInformationGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.loginInformationGroupBox.Size = new System.Drawing.Size(455, 190);
            this.loginInformationGroupBox.TabIndex = 1;
            this.loginInformationGroupBox.TabStop = false;
            this.loginInformationGroupBox.Text = "Grant Access to Self-Service Web";
            // 
            // selfServiceLayoutPanel
            // 
            this.selfServiceLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.selfServiceLayoutPanel.AutoSize = true;
            this.selfServiceLayoutPanel.ColumnCount = 2;
            this.selfServiceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.selfServiceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.selfServiceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.selfServiceLayoutPanel.Controls.Add(this.loginTextBox, 0, 0);
            this.selfServiceLayoutPanel.Controls.Add(this.cannotChangePasswordCheckBox, 0, 1);
            this.selfServiceLayoutPanel.Controls.Add(this.mustChangePasswordCheckBox, 0, 2);
            this.selfServiceLayoutPanel.Controls.Add(this.authenticationCheckBox, 0, 3);
            this.selfServiceLayoutPanel.Controls.Add(this.passwordTextBox, 1, 0);
            this.selfServiceLayoutPanel.Controls.Add(this.loginNameTextBox, 0, 4);
            this.selfServiceLayoutPanel.Location = new System.Drawing.Point(10, 20);
            this.selfServiceLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.selfServiceLayoutPanel.Name = "selfServiceLayoutPanel";
            this.selfServiceLayoutPanel.RowCount = 5;
            this.selfServiceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.selfServiceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.selfServiceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.selfServiceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.selfServiceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.selfServiceLayoutPanel.Size = new System.Drawing.Size(441, 159);
            this.selfServiceLayoutPanel.TabIndex = 1;
            // 
            // loginTextBox
            // 
            this.loginTextBox.Caption = "Login:";
            this.loginTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.internalAuthorizationInfoBindingSource, "UserName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.loginTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.loginTextBox.FormKey = null;
            this.loginTextBox.HasPaddingForErrorIcon = true;
            this.loginTextBox.Location = new System.Drawing.Point(0, 0);
            this.loginTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.loginTextBox.Name = "loginTextBox";
            this.loginTextBox.Size = new System.Drawing.Size(215, 35);
            this.loginTextBox.TabIndex = 0;
            // 
            // internalAuthorizationInfoBindingSource
            // 
            this.internalAuthorizationInfoBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.InternalAuthorizationInfo);
            // 
            // cannotChangePasswordCheckBox
            // 
            this.cannotChangePasswordCheckBox.AutoSize = true;
            this.selfServiceLayoutPanel.SetColumnSpan(this.cannotChangePasswordCheckBox, 2);
            this.cannotChangePasswordCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.selfServiceBindingSource, "CannotChangePassword", true));
            this.cannotChangePasswordCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cannotChangePasswordCheckBox.Location = new System.Drawing.Point(0, 45);
            this.cannotChangePasswordCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.cannotChangePasswordCheckBox.Name = "cannotChangePasswordCheckBox";
            this.cannotChangePasswordCheckBox.Size = new System.Drawing.Size(436, 17);
            this.cannotChangePasswordCheckBox.TabIndex = 2;
            this.cannotChangePasswordCheckBox.Text = "User cannot change password";
            this.cannotChangePasswordCheckBox.UseVisualStyleBackColor = true;
            // 
            // selfServiceBindingSource
            // 
            this.selfServiceBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.SelfService);
            // 
            // mustChangePasswordCheckBox
            // 
            this.mustChangePasswordCheckBox.AutoSize = true;
            this.selfServiceLayoutPanel.SetColumnSpan(this.mustChangePasswordCheckBox, 2);
            this.mustChangePasswordCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.selfServiceBindingSource, "MustChangePassword", true));
            this.mustChangePasswordCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mustChangePasswordCheckBox.Location = new System.Drawing.Point(0, 64);
            this.mustChangePasswordCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 5, 0);
            this.mustChangePasswordCheckBox.Name = "mustChangePasswordCheckBox";
            this.mustChangePasswordCheckBox.Size = new System.Drawing.Size(436, 17);
            this.mustChangePasswordCheckBox.TabIndex = 3;
            this.mustChangePasswordCheckBox.Text = "User must change password at next login";
            this.mustChangePasswordCheckBox.UseVisualStyleBackColor = true;
            // 
            // authenticationCheckBox
            // 
            this.authenticationCheckBox.AutoSize = true;
            this.selfServiceLayoutPanel.SetColumnSpan(this.authenticationCheckBox, 2);
            this.authenticationCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.selfServiceBindingSource, "AuthorizationType", true));
            this.authenticationCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.authenticationCheckBox.Location = new System.Drawing.Point(0, 83);
            this.authenticationCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 5, 0);
            this.authenticationCheckBox.Name = "authenticationCheckBox";
            this.authenticationCheckBox.Size = new System.Drawing.Size(436, 17);
            this.authenticationCheckBox.TabIndex = 4;
            this.authenticationCheckBox.Text = "User can login using Windows authentication using the following account:";
            this.authenticationCheckBox.UseVisualStyleBackColor = true;
            this.authenticationCheckBox.CheckedChanged += new System.EventHandler(this.authenticationCheckBox_CheckedChanged);
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Caption = "Password:";
            this.passwordTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.internalAuthorizationInfoBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.passwordTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.passwordTextBox.FormKey = null;
            this.passwordTextBox.HasPaddingForErrorIcon = true;
            this.passwordTextBox.Location = new System.Drawing.Point(230, 0);
            this.passwordTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(206, 35);
            this.passwordTextBox.TabIndex = 1;
            // 
            // loginNameTextBox
            // 
            this.loginNameTextBox.Caption = "Login Name:";
            this.selfServiceLayoutPanel.SetColumnSpan(this.loginNameTextBox, 2);
            this.loginNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.windowsAuthorizationInfoBindingSource, "DomainUser", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.loginNameTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.loginNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.loginNameTextBox.FormKey = null;
            this.loginNameTextBox.HasPaddingForErrorIcon = true;
            this.loginNameTextBox.Location = new System.Drawing.Point(18, 110);
            this.loginNameTextBox.Margin = new System.Windows.Forms.Padding(18, 10, 5, 0);
            this.loginNameTextBox.Name = "loginNameTextBox";
            this.loginNameTextBox.Size = new System.Drawing.Size(418, 35);
            this.loginNameTextBox.TabIndex = 5;
            this.loginNameTextBox.ButtonClick += new System.EventHandler(this.loginNameTextBox_ButtonClick);
            // 
            // windowsAuthorizationInfoBindingSource
            // 
            this.windowsAuthorizationInfoBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.WindowsAuthorizationInfo);
            // 
            // authorizationInfoBindingSource
            // 
            this.authorizationInfoBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.AuthorizationInfo);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.webAccessRightsGroupBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.loginInformationGroupBox, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 334);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // UserWebAccessPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            metadataLeaf1.ComponentName = "descriptionLabel";
            metadataLeaf1.Id = 963;
            metadataLeaf1.ThisComponent = this.descriptionLabel;
            metadataLeaf2.ComponentName = "webAccessRightsGroupBox";
            metadataLeaf2.Id = 6106;
            metadataLeaf2.ThisComponent = this.webAccessRightsGroupBox;
            metadataLeaf3.ComponentName = "grantAccessToSelfServiceCheckBox";
            metadataLeaf3.Id = 1969;
            metadataLeaf3.ThisComponent = this.grantAccessToSelfServiceCheckBox;
            metadataLeaf4.ComponentName = "loginInformationGroupBox";
            metadataLeaf4.Id = 6105;
            metadataLeaf4.ThisComponent = this.loginInformationGroupBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 965;
            metadataLeaf5.ThisComponent = this.loginTextBox;
            metadataLeaf6.ComponentName = "cannotChangePasswordCheckBox";
            metadataLeaf6.Id = 967;
            metadataLeaf6.ThisComponent = this.cannotChangePasswordCheckBox;
            metadataLeaf7.ComponentName = "mustChangePasswordCheckBox";
            metadataLeaf7.Id = 968;
            metadataLeaf7.ThisComponent = this.mustChangePasswordCheckBox;
            metadataLeaf8.ComponentName = "authenticationCheckBox";
            metadataLeaf8.Id = 969;
            metadataLeaf8.ThisComponent = this.authenticationCheckBox;
            metadataLeaf9.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf9.Id = 966;
            metadataLeaf9.ThisComponent = this.passwordTextBox;
            metadataLeaf10.ComponentName = "BrariVanLabeledButtonTextBox";
            metadataLeaf10.Id = 970;
            metadataLeaf10.ThisComponent = this.loginNameTextBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.Name = "UserWebAccessPanel";
            this.Size = new System.Drawing.Size(460, 334);
            this.ConsolidateMetadataIds();
            this.webAccessRightsGroupBox.ResumeLayout(false);
            this.webAccessRightsGroupBox.PerformLayout();
            this.loginInformationGroupBox.ResumeLayout(false);
            this.loginInformationGroupBox.PerformLayout();
            this.selfServiceLayoutPanel.ResumeLayout(false);
            this.selfServiceLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.internalAuthorizationInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfServiceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsAuthorizationInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorizationInfoBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
    #endregion
}
