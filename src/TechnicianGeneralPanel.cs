/*
 * Binds a Technician to contact, account and account-status controls and checks and saves the
 * Windows-login details. The constructor stores the technician and flags directory-imported
 * fields. The three binding overrides split the setup: PreBindPanelToData detaches the department
 * handlers; BindPanelToData fills the license list, shows whether the account is in use, picks a
 * license type and sets the data sources and converters; PostBindPanelToData wires commands,
 * reattaches the handlers and registers validators. The department and department-number combo
 * boxes keep each other in step, with their handlers detached while _technician is written.
 * PersistWindowsAuthCredentials resolves the Windows account's SID through WMI, then the
 * directory, caching each result.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Security;
using BrariVan.Core.Licensing;
using System.Collections.Generic;
using BrariVan.Utility.Encryption;
using System.Diagnostics;
using BrariVan.Core.DirectoryImporter;
using System.IO;
using BrariVan.Core.SessionManagement;
using BrariVan.Utility.Common.Logging;
using System.Security.Principal;
using System.Management;
using BrariVan.Core.DataAccess;
using System.DirectoryServices;
 
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The general panel of the Technician Entity form.
    /// It allows the user to edit general technician data.
    /// </summary>
    public partial class TechnicianGeneralPanel : BrariVanPanel, ILocationAndDepartmentHandler
    {
        #region CONSTANTS / MESSAGEIDS

        /// <summary>
        /// Message ids used as indexes into AdministrationAddIn.Instance.Localizer to fetch
        /// localized validation and prompt texts.
        /// </summary>
        private const int WindowsLoginRequiredErrorMessageId = 1895;
        private const int WindowsLoginNameNotUniquePromptCaptionId = 1912; 
        private const int WindowsLoginNameNotUniqueErrorMessageId = 1913;
        private const int WindowsLoginNameNotUniquePromptMessageId = 1899; 
        private const int WindowsLoginNameNotValidErrorMessageId = 1963;
        private const int LoginNameBlankForWindowsAuthentication = 9274;
        /// <summary>
        /// TechnicianLoginAlreadyExists is also handed to ValidatorManager at registration as the
        /// user-name validator's message id. The other readonly ids are read through the Localizer.
        /// </summary>
        private readonly int TechnicianNameAlreadyExists = 1355;
        private readonly int TechnicianLoginAlreadyExists = 1403;
        private readonly int TechnicianLicenseCountViolated = 1965;
        private readonly int AccountLockedMetadataID = 1024;
        private readonly int AccountNotLockedMetadataID = 1400;
        private readonly int YouAreCurrentlyLoggedInMetadataId = 2044;
        /// <summary>
        /// WMI object path for a Win32_UserAccount keyed by domain ({0}) and account name ({1}).
        /// The doubled quotes in the verbatim string become literal quotes around each key value.
        /// </summary>
        private const string UserSidPath = @"ROOT\CIMV2:Win32_UserAccount.Domain=""{0}"",Name=""{1}""";
        /// <summary>
        /// Property read from the Win32_UserAccount object to get its SID string.
        /// </summary>
        private const string SidName = "SID";
        
        #endregion

        #region VARIABLES

        /// <summary>
        /// Caches SIDs by the DomainUser string exactly as entered, with the default case-sensitive
        /// string comparison. A failed lookup is cached as null, so the same string is not looked
        /// up again; "CORP\bob" and "corp\bob" get separate entries.
        /// </summary>
        Dictionary<string, string> _technicianSids = new Dictionary<string, string>();

        /// <summary>
        /// used to store data bound to panel
        /// </summary>
        private Technician _technician;
        
        //Technician with updated domain that will be persisted when
        //the AuthenticationCheckBox is enabled
        private Technician _technicianReassigned;
        
        /// <summary>
        /// used to store data bindings between the
        /// department combo box and department ids
        /// independently of the binding set up by
        /// the entity attribute class
        /// </summary>
        private DepartmentInfoCollection _departmentInfoCollection;

        /// <summary>
        /// used to store data bindings between the
        /// department number combo box and department ids
        /// independently of the binding set up by
        /// the entity attribute class
        /// </summary>
        private DepartmentNumberInfoCollection _departmentNumberInfoCollection;

        /// <summary>
        /// used to prevent the reassignment prompt from displaying
        /// repeatedly on failed validation
        /// </summary>
        private bool _reassignPromptAllowed = false;

        #endregion

        #region DIRECTORY IMPORTER
        /// <summary>
        /// Map of control names and  anchoring controls
        /// </summary>
        Dictionary<string, Control> DirectoryImporterControlMap = new Dictionary<string, Control>();
     
        #endregion
         
        #region CTOR

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public TechnicianGeneralPanel()
        {
            // Only builds the controls. _technician stays null and SetupDirectoryImporter is not
            // called, yet the binding overrides and validators read _technician.
            InitializeComponent();
        }

        /// <summary>
        /// Craetes a new instance of this class.
        /// </summary>
        /// <param name="parentForm">parent form</param>
        public TechnicianGeneralPanel(BrariVanForm parentForm)
            : this(parentForm, (Technician)parentForm.EditableObject)
        {
        }

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="parentForm">parent form</param>
        /// <param name="technician">technician</param>
        public TechnicianGeneralPanel(
            BrariVanForm parentForm, 
            Technician technician)
            : base(parentForm)
        {
            // Must run first, because SetupDirectoryImporter reads the inner TextBox and ComboBox
            // of controls created here.
            InitializeComponent();

            SetupDirectoryImporter();

            // The license look-up editor will not accept null input, so the user cannot clear the
            // chosen license type; the casts of SelectedItem in the validator and
            // GetSelectedLicenseType depend on an item being present.
            licenseTypeComboBox.LookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            // The technician is only stored here. Binding it to the controls happens in
            // BindPanelToData.
            _technician = technician;
        }

        /// <summary>
        /// Maps each importer field key to the editing control that shows that field.
        /// ItalicizeMappedFields receives the map together with the technician fields of the first
        /// configured directory location.
        /// </summary>
        private void SetupDirectoryImporter()
        {
            DirectoryImporterControlMap.Add("NAME", nameLabeledTextBox.TextBox);
            DirectoryImporterControlMap.Add("PHONE", phoneTextBox.TextBox);
            DirectoryImporterControlMap.Add("TITLE", titleLabeledTextBox.TextBox);
            DirectoryImporterControlMap.Add("DEPT", departmentComboBox.ComboBox);
            DirectoryImporterControlMap.Add("LOGIN", userNameTextBox.TextBox);
            DirectoryImporterControlMap.Add("EXT", extentionLabeledTextBox.TextBox);
            DirectoryImporterControlMap.Add("DEPT_NUM", departmentNumberComboBox.ComboBox);
            DirectoryImporterControlMap.Add("RATE", hourlyRateTextBox.TextBox);
            DirectoryImporterControlMap.Add("COMMENTS", commentsMemo.TextBox);
            // NTACCOUNT maps to the Windows login name box, not the application user name box;
            // that one is LOGIN.
            DirectoryImporterControlMap.Add("NTACCOUNT", loginNameTextBox.TextBox);            

            DirectoryImporterConfigurationManager configurationmanager = new DirectoryImporterConfigurationManager();
            // Only DirectoryLocations[0] is read. With no configured location the index throws,
            // and the constructor fails.
            ImportFieldCollection fields = configurationmanager.LocationConfiguration.DirectoryLocations[0].TechnicianFields;
            MappingDataBuilder.ItalicizeMappedFields(fields, DirectoryImporterControlMap);
        }
        #endregion CTOR

        #region LICENSE VALIDATORS
                
        /// <summary>
        /// Asks the administration service whether a license of the selected type is still free for
        /// this technician. On success the status is left as the validator set it.
        /// </summary>
        private void licenseTypeValidator_Validating(object sender, ValidatingCancelEventArgs e)
        { 
            bool isUserLicenseValid = IsSelectedTechnicianLicenseAvailable();

            //not valid
            if (!isUserLicenseValid)
            {
                // The error text is the localized message formatted with the selected license
                // type's LocalizedName, for example the message filled in with the name of the
                // Named type.
                e.ValidationStatus = ControlValidationStatus.Invalid;
                ((CustomValidator) sender).ErrorMessage = String.Format(AdministrationAddIn.Instance.Localizer[TechnicianLicenseCountViolated], ((LicenseTypeInfo)licenseTypeComboBox.SelectedItem).LocalizedName);
            }
        }

        #endregion

        #region VALIDATORS
        /// <summary>
        /// Starts as Valid so that each run reflects only the current text and checkbox state.
        /// </summary>
        private void userNameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            e.ValidationStatus = ControlValidationStatus.Valid;
            
            // Trimming makes a whitespace-only user name count as empty. Empty names skip the
            // duplicate check entirely.
            string userName = userNameTextBox.Text.Trim();
            
            // only check for duplication if the user name isn't empty
            if (userName != String.Empty
                && AdministrationHelperMethods.IsDuplicateLoginName(userName, _technician))
            {
                // No ErrorMessage is set for a duplicate. The text comes from the message id given
                // when this validator was registered in PostBindPanelToData.
                e.ValidationStatus = ControlValidationStatus.Invalid;
            }
            // With Windows authentication on, a blank user name is also invalid. Without it, a
            // blank name is accepted, which leaves the technician with no application login.
            if (authenticationCheckBox.Checked)
            {
                //A user name is required
                //when Windows Authentication check box is checked
                if (userName == String.Empty)
                {
                    e.ValidationStatus = ControlValidationStatus.Invalid;
                    ((CustomValidator)sender).ErrorMessage = 
                        AdministrationAddIn.Instance.Localizer[LoginNameBlankForWindowsAuthentication];
                }
            }
        }

        private void loginNameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // The Windows account is checked only while Windows authentication is on: it is
            // required, and must be written as DOMAIN\user.
            string loginName = loginNameTextBox.Text.Trim();
            // Reset to Valid before the early return, so turning Windows authentication off clears
            // an earlier error on this box.
            e.ValidationStatus = ControlValidationStatus.Valid;
            if (!authenticationCheckBox.Checked)
            {
                return;
            }
            // A blank account gets the "login required" message. Any text is then checked for a
            // domain part.
            if (loginName == String.Empty)
            {
                e.ValidationStatus = ControlValidationStatus.Invalid;
                ((CustomValidator)sender).ErrorMessage = AdministrationAddIn.Instance.Localizer[WindowsLoginRequiredErrorMessageId];
            }
            else if (loginName.IndexOf('\\') <= 0)
            {
                e.ValidationStatus = ControlValidationStatus.Invalid;
                ((CustomValidator)sender).ErrorMessage = AdministrationAddIn.Instance.Localizer[WindowsLoginNameNotValidErrorMessageId];
            }
        }

        /// <summary>
        /// Name uniqueness is checked by the service against other technicians, excluding
        /// _technician.Id so that the record's own name is not a duplicate. The status is only
        /// changed on failure.
        /// </summary>
        private void nameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            string name = nameLabeledTextBox.Text.Trim();

            // only check for duplication if name isn't empty
            if (name != String.Empty
             && AdministrationAddIn.Instance.AdministrationModule.Service.IsDuplicateTechnicianName(name, _technician.Id))
            {
                // The message is formatted with the name box's AccessibleName.
                e.ValidationStatus = ControlValidationStatus.Invalid;
                ((CustomValidator)sender).ErrorMessage =
                    String.Format(AdministrationAddIn.Instance.Localizer[TechnicianNameAlreadyExists], nameLabeledTextBox.AccessibleName);
            }
        }
        #endregion

        #region PANEL BINDING

        /// <summary>
        /// Perform actions done before the binding occurs.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // Detached before binding so that values the binding loads into the department combo
            // boxes do not run the sync handlers and write back into _technician. They are
            // attached again in PostBindPanelToData.
            DisconnectSelectedIndexChangedEventHandlers();
        }

        /// <summary>
        /// Links both department combo boxes to the module's open and create commands, looked up by
        /// name, and to the securable operation that controls adding entries on the fly. Each cast
        /// throws if the named command has another type.
        /// </summary>
        private void SetActionHandlers()
        {
            departmentComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartment"];
            departmentComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartment"];
            departmentComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartment;
            
            departmentNumberComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartmentNumber"];
            departmentNumberComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartmentNumber"];
            departmentNumberComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartmentNumber;
        }

        /// <summary>
        /// Perform actions done during the bind.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            // This list is taken from the shared data cache and trimmed in place below before it
            // becomes the combo box's data source.
            LicenseTypeInfoCollection licenseTypeInfoCollection = AdministrationAddIn.Instance.DataCache.LicenseTypeInfos;

            // Removes license types that are not licensed or not allowed for this technician from
            // the list the cache handed out before it becomes the data source; the drop-down height
            // then matches the remaining count.
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.ConcurrentUsers))
            {
                // Items are found by LicenseTypeValue through the collection's indexer.
                licenseTypeInfoCollection.Remove(licenseTypeInfoCollection[LicenseTypeValue.Concurrent]);
            }

            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.NamedUsers))
            {
                licenseTypeInfoCollection.Remove(licenseTypeInfoCollection[LicenseTypeValue.Named]);
            }

            //the current technician cannot pick the current tech license type
            if (IsCurrentTech())
            {
                // The logged-in technician editing their own record does not get the Current
                // option.
                licenseTypeInfoCollection.Remove(licenseTypeInfoCollection[LicenseTypeValue.Current]);
            }

            licenseTypeComboBox.DataSource = licenseTypeInfoCollection;
            // Sizes the drop-down to the remaining item count, for example 2 rows after one type
            // is removed from three.
            licenseTypeComboBox.LookUpEdit.Properties.DropDownRows = licenseTypeInfoCollection.Count;

            // The lock checkbox, padlock image and status text are set from the live session state
            // before the license type is chosen.
            bool isConnected = IsTechnicianConnected(_technician);
            SetTechnicianConnectionState(isConnected);

            // Named, Concurrent and Current select the matching cached item. Any other stored
            // value falls back to GetDefaultLicenseType, and so does a technician with no license
            // type.
            if ( _technician.LicenseType != null )
            {
                switch ( _technician.LicenseType.Value )
                {
                    case LicenseTypeValue.Concurrent:
                    case LicenseTypeValue.Named:
                    case LicenseTypeValue.Current:
                        licenseTypeComboBox.SelectedItem = AdministrationAddIn.Instance.DataCache.LicenseTypeInfos[_technician.LicenseType.Value];
                        break;

                    // default to the first available license type
                    default:
                        licenseTypeComboBox.SelectedItem = AdministrationAddIn.Instance.DataCache.LicenseTypeInfos[GetDefaultLicenseType()];
                        break;
                }
                
                // If the assignment did not take and SelectedItem is still null, Current is
                // selected instead.
                if ( licenseTypeComboBox.SelectedItem == null )
                {
                    licenseTypeComboBox.SelectedItem = AdministrationAddIn.Instance.DataCache.LicenseTypeInfos[LicenseTypeValue.Current];
                }
            }
            else
            {
                licenseTypeComboBox.SelectedItem = AdministrationAddIn.Instance.DataCache.LicenseTypeInfos[GetDefaultLicenseType()];
            }
            
            // Lookup lists are filled before the technician source is set, so the department
            // bindings find their items when values are pushed.
            BindLookupLists();

            // The phone source comes first, then the technician. Every designer binding on these
            // two sources reads its value once its DataSource is set.
            phoneContactBindingSource.DataSource = _technician.Phone;
            technicianBindingSource.DataSource = _technician;

            // The Password property holds encrypted text. Format decrypts it for display, and
            // Parse encrypts what was typed when the binding writes back (on validation, per the
            // binding mode).
            passwordTextBox.DataBindings["Text"].Format += new ConvertEventHandler(TechnicianGeneralPanel_Format);
            passwordTextBox.DataBindings["Text"].Parse += new ConvertEventHandler(TechnicianGeneralPanel_Parse);

            // The checkbox is bound to AuthorizationType, an enum, so these converters translate
            // between bool and enum in both directions.
            authenticationCheckBox.DataBindings["Checked"].Parse += new ConvertEventHandler(authenticationCheckBox_Parse);
            authenticationCheckBox.DataBindings["Checked"].Format += new ConvertEventHandler(authenticationCheckBox_Format);
        }
   
        void TechnicianGeneralPanel_Parse(object sender, ConvertEventArgs e)
        {
            //encrypt
            string userValue = (string)e.Value;
            // Converts the typed password to its encrypted form before it reaches
            // Technician.Password.
            e.Value = ComponentEncryption.EncryptData(userValue);
        }
 
        void TechnicianGeneralPanel_Format(object sender, ConvertEventArgs e)
        {
            //decrypt
            string encryptedValue = (string)e.Value;
            e.Value = ComponentEncryption.DecryptData(encryptedValue);
        }
        
        /// <summary>
        /// Windows shows as checked. Every other AuthorizationType shows as unchecked.
        /// </summary>
        void authenticationCheckBox_Format(object sender, ConvertEventArgs e)
        {
            //converting back after parsing
            if ((AuthorizationType)e.Value == AuthorizationType.Windows)
            {
                e.Value = true;
            }
            else
            {
                e.Value = false;
            }
        }

        /// <summary>
        /// Checked becomes Windows and unchecked becomes Standard. A technician holding some other
        /// type is therefore saved as Standard once the checkbox writes back.
        /// </summary>
        void authenticationCheckBox_Parse(object sender, ConvertEventArgs e)
        {
            //converting to enum for AuthorizationType
            if ((bool)e.Value)
            {
                e.Value = AuthorizationType.Windows;
            }
            else
            {
                e.Value = AuthorizationType.Standard;
            }
        }
        
        /// <summary>
        /// Binds lookup lists to the proper controls on the panel.
        /// </summary>
        private void BindLookupLists()
        {
            // The helpers receive this panel and fill DepartmentInfoCollection and
            // DepartmentNumberInfoCollection through its ILocationAndDepartmentHandler properties.
            AdministrationHelperMethods.BindDepartmentInfos(this);
            AdministrationHelperMethods.BindDepartmentNumberInfos(this);

            // Passes the technician's current department and number with the lists just filled, so
            // the bound SelectedItem values can be matched.
            EnsureValueIsInList(DepartmentInfoCollection, _technician.Department);
            EnsureValueIsInList(DepartmentNumberInfoCollection, _technician.DepartmentNum);
        }

        /// <summary>
        /// Prefers Named, then Concurrent, and otherwise returns Current. For example, with no
        /// Named license free but a Concurrent one free, the result is Concurrent. The session
        /// opened here is disposed after both checks.
        /// </summary>
        private LicenseTypeValue GetDefaultLicenseType()
        {
            LicenseTypeValue defaultLicenseType = LicenseTypeValue.Current;

            using (DBSession dbsession = ParentBrariVanForm.DBSession.Connect())
            {
                if ( AdministrationAddIn.Instance.AdministrationModule.Service.IsTechnicianLicenseAvailable(dbsession, _technician, LicenseTypeValue.Named) )
                {
                    defaultLicenseType = LicenseTypeValue.Named;
                }
                else if ( AdministrationAddIn.Instance.AdministrationModule.Service.IsTechnicianLicenseAvailable(dbsession, _technician, LicenseTypeValue.Concurrent) )
                {
                    defaultLicenseType = LicenseTypeValue.Concurrent;
                }
            }

            return defaultLicenseType;
        }

        /// <summary>
        /// Perform actions done after the binding occurs.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            // Commands are assigned only after binding, then the department handlers detached in
            // PreBindPanelToData are attached again.
            SetActionHandlers();
            ConnectSelectedIndexChangedEventHandlers();
            // The login box's enabled state follows the authorization type just loaded, because
            // CheckedChanged is not relied on for the initial value.
            SetAuthenticationEnabledState(authenticationCheckBox.Checked);

            // A message id of -1 is passed where the handler sets its own ErrorMessage. Only the
            // user-name validator gets a fixed id, which covers its duplicate case.
            ValidatorManager.RegisterCustomValidator(
               ParentBrariVanForm,
               loginNameTextBox,
               -1,
               new CustomValidator.ValidatingEventHandler(loginNameValidator_Validating));

            ValidatorManager.RegisterCustomValidator(
               ParentBrariVanForm,
               licenseTypeComboBox, 
               -1,
               new CustomValidator.ValidatingEventHandler(licenseTypeValidator_Validating));

            ValidatorManager.RegisterCustomValidator(
                ParentBrariVanForm,
                userNameTextBox,
                TechnicianLoginAlreadyExists,
                new CustomValidator.ValidatingEventHandler(userNameValidator_Validating));

            ValidatorManager.RegisterCustomValidator(
                ParentBrariVanForm,
                nameLabeledTextBox,
                -1,
                new CustomValidator.ValidatingEventHandler(nameValidator_Validating));
            
        }
        
        /// <summary>
        /// Handles Text Changed event. If a user inputs a non-existing value
        /// set selected index back to first one in the list.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void departmentComboBox_TextChanged(object sender, EventArgs e)
        {
            // Clearing the department text selects the first list item and recomputes the
            // department number. The list must hold at least one item.
            if (String.IsNullOrEmpty(DepartmentComboBox.Text))
            {
                DepartmentComboBox.SelectedIndex = 0;
                 UpdateDepartmentNumberAfterDepartmentChanged();
            }
        }

        private bool IsSelectedTechnicianLicenseAvailable()
        {
            // The selected item's LicenseTypeValue is checked on a session that is opened for this
            // call and disposed afterwards.
            using (DBSession dbSession = ParentBrariVanForm.DBSession.Connect())
            {
                return AdministrationAddIn.Instance.AdministrationModule.Service.IsTechnicianLicenseAvailable
                (dbSession, _technician, (licenseTypeComboBox.SelectedItem as LicenseTypeInfo).Value);
            }
        }
                
        /// <summary>
        /// There are three states. Editing yourself gives a checked but disabled lock. Another
        /// technician who is logged in gives a checked lock the user may clear. A technician who is
        /// not logged in gives a disabled lock. The first two read the computer name from
        /// UserSessions[0], so at least one session entry must exist.
        /// </summary>
        private void SetTechnicianConnectionState(bool isConnected)
        {
            if ( IsCurrentTech() )
            {
                accountLockedCheckBox.Enabled = false;
                accountLockedCheckBox.Checked = true;
                accountLockedPictureBox.Image = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.padlock_locked;
                accountInUseLabel.Text = String.Format(AdministrationAddIn.Instance.Localizer[YouAreCurrentlyLoggedInMetadataId], _technician.UserSessions[0].ComputerName);
            }
            //not yourself and someone is logged in
            else if ( isConnected )
            {
                accountLockedCheckBox.Enabled = true;
                accountLockedCheckBox.Checked = true;
                accountLockedPictureBox.Image = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.padlock_locked;
                accountInUseLabel.Text = String.Format(AdministrationAddIn.Instance.Localizer[AccountLockedMetadataID], _technician.UserSessions[0].ComputerName);
            }
            //no one is logged in
            else
            {
                // Checked is not set in this branch, so the checkbox keeps whatever value it
                // already had.
                accountLockedCheckBox.Enabled = false;
                accountLockedPictureBox.Image = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.padlock_unlocked;
                accountInUseLabel.Text = AdministrationAddIn.Instance.Localizer[AccountNotLockedMetadataID];
            }
        }
 
        public bool IsCurrentTech()
        {
            // True when the session's ClientIdentifier equals this technician's Id, meaning the
            // record being edited belongs to the logged-in user.
            return TDE.Session.ClientIdentifier == _technician.Id;
        }

        private bool IsTechnicianConnected(Technician tech)
        {
            // Ids of zero or less are reported as not connected without contacting session
            // management.
            if ( tech.Id <= 0 ) return false;

            using ( SessionManagement sessionManagement = SessionManagementFactory.GetInstance() )
            {
                return sessionManagement.IsTechnicianLoggedIn(_technician.Id);
            }
        }

        /// <summary>
        /// Determines if the technician is connected and if they will be disconnected after the save.
        /// </summary>
        public bool ShouldDisconnectTechnician
        {
            // True only for another technician's live session whose lock the user unchecked.
            // Editing yourself gives false; an unlocked, disabled checkbox gives false.
            get
            {
                // current user can't disconnect themselves
                if ( IsCurrentTech() )
                {
                    return false;
                }

                // the checkbox is editable and someone is connected if the checkbox is unchecked
                if ( !accountLockedCheckBox.Checked && accountLockedCheckBox.Enabled )
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Disconnects a specified technician if they are connected.
        /// </summary>
        /// <param name="tech">the technician to disconnect</param>
        public void DisconnectTechnicianSession(Technician tech)
        {
            // Session management is contacted again, and the session is closed with the current
            // credentials only if the technician is still logged in.
            if ( IsTechnicianConnected(tech) )
            {
                using (SessionManagement sessionManagement = SessionManagementFactory.GetInstance())
                {
                    sessionManagement.CloseSession (TDE.Credentials, _technician.Id);
                }
            }
        }

        /// <summary>
        /// updates the department numbers after a department is changed
        /// </summary>
        private void UpdateDepartmentNumberAfterDepartmentChanged()
        {
            // Reads the newly chosen department, lets the helper adjust the department number
            // passed by ref, and then writes both back to _technician.
            DepartmentInfo selectedDepartmentInfo = DepartmentComboBox.SelectedItem as DepartmentInfo;

            DepartmentNumberInfo departmentNumberInfo = _technician.DepartmentNum; 

            AdministrationHelperMethods.UpdateDepartmentNumberAfterDepartmentChanged(selectedDepartmentInfo, ref departmentNumberInfo, this);

            // Handlers are detached while the technician's properties are set, so that any
            // combo-box changes these assignments cause do not call back into the sync methods.
            DisconnectSelectedIndexChangedEventHandlers();
            _technician.Department = selectedDepartmentInfo;
            _technician.DepartmentNum = departmentNumberInfo;
            ConnectSelectedIndexChangedEventHandlers();
        }

        /// <summary>
        /// updates the department after a department number is changed
        /// </summary>
        private void UpdateDepartmentAfterDepartmentNumberChanged()
        {
            // Mirror of the method above: the number is taken from the combo box, and the helper
            // may replace the department passed by ref.
            DepartmentInfo departmentInfo = _technician.Department;

            DepartmentNumberInfo selectedDepartmentNumberInfo = DepartmentNumberComboBox.SelectedItem as DepartmentNumberInfo;

            AdministrationHelperMethods.UpdateDepartmentAfterDepartmentNumberChanged(ref departmentInfo, selectedDepartmentNumberInfo, this);

            DisconnectSelectedIndexChangedEventHandlers();
            _technician.DepartmentNum = selectedDepartmentNumberInfo;
            _technician.Department = departmentInfo;
            ConnectSelectedIndexChangedEventHandlers();
        }

        /// <summary>
        /// disconnects index changed event handlers
        /// </summary>
        private void DisconnectSelectedIndexChangedEventHandlers()
        {
            // Removal works with fresh delegate instances because delegates compare by target and
            // method. Removing a handler that is not attached does nothing.
            DepartmentComboBox.SelectedIndexChanged -= new EventHandler(departmentComboBox_SelectedIndexChanged);
            DepartmentNumberComboBox.SelectedIndexChanged -= new EventHandler(departmentNumberComboBox_SelectedIndexChanged);
            DepartmentComboBox.ComboBox.TextChanged -= new EventHandler(departmentComboBox_TextChanged);
        }

        /// <summary>
        /// connects index changed event handlers
        /// </summary>
        private void ConnectSelectedIndexChangedEventHandlers()
        {
            // Each call adds one subscription, so every connect must follow a disconnect or each
            // event would run the handler twice.
            DepartmentComboBox.SelectedIndexChanged += new EventHandler(departmentComboBox_SelectedIndexChanged);
            DepartmentNumberComboBox.SelectedIndexChanged += new EventHandler(departmentNumberComboBox_SelectedIndexChanged);
            DepartmentComboBox.ComboBox.TextChanged += new EventHandler(departmentComboBox_TextChanged);
        }

        /// <summary>
        /// updates the department numbers after a department is changed
        /// </summary>
        private void departmentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDepartmentNumberAfterDepartmentChanged();
        }

        /// <summary>
        /// updates the department after a department number is changed
        /// </summary>
        private void departmentNumberComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDepartmentAfterDepartmentNumberChanged();
        }       
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Location combo box.
        /// </summary>
        public BrariVanLabeledComboBox LocationComboBox 
        { 
            get
            {
                // This panel has no location control, so the location members of
                // ILocationAndDepartmentHandler throw on any access.
                throw new Exception("The method or operation is not implemented. No Location combo box exists.");
            }
        }

        /// <summary>
        /// Department combo box.
        /// </summary>
        public BrariVanLabeledComboBox DepartmentComboBox
        {
            // Exposes the designer control to the shared department helpers and to this class's
            // sync code.
            get{ return departmentComboBox;}
        }

        /// <summary>
        /// Department number combo box.
        /// </summary>
        public BrariVanLabeledComboBox DepartmentNumberComboBox
        {
            get{return departmentNumberComboBox;}
        }

        /// <summary>
        /// Type of location collection.
        /// </summary>
        public LocationInfoCollection LocationInfoCollection 
        {
            get
            {
                throw new Exception("The method or operation is not implemented. No Location combo box exists.");
            }
            set 
            {
                throw new Exception("The method or operation is not implemented. No Location combo box exists.");
            }
        }

        /// <summary>
        /// Type of department collection.
        /// </summary>
        public DepartmentInfoCollection DepartmentInfoCollection
        {
            // Filled by AdministrationHelperMethods.BindDepartmentInfos through this handler
            // interface.
            get { return _departmentInfoCollection; }
            set { _departmentInfoCollection = value; }
        }

        /// <summary>
        /// Type of department number collection.
        /// </summary>
        public DepartmentNumberInfoCollection DepartmentNumberInfoCollection
        {
            get { return _departmentNumberInfoCollection;}
            set { _departmentNumberInfoCollection = value;}
        }
        #endregion PROPERTIES

        #region LICENSE
		/// <summary>
        /// Returns the license type selected for the technician.
		/// </summary>
		public LicenseTypeValue GetSelectedLicenseType()
		{
            // The cast assumes an item is selected; with none, reading Value throws.
            return ((LicenseTypeInfo)licenseTypeComboBox.SelectedItem).Value;        
		}

        private enum LicenseCountValidationResult
        {
            LicenseValid = 0,
            ErrorSetOnUserNameTexBox = 1,
            ErrorSetOnLicenseComboBox = 2
        }
		#endregion

        #region LOGINNAME CONTROL EVENT HANDLERS
        private void loginNameTextBox_ButtonClick(object sender, EventArgs e)
        {
          string logInName;
          // Opens the directory user picker; logInName is used only when the picker reports
          // success.
          bool logInNameValid = IDsObjectPickerDialog.SelectUser(out logInName);
          if (logInNameValid)
          {
              // The value goes into the technician rather than the text box; the DomainUser
              // binding carries it to the box, and then the login validator runs.
              _technician.DomainUser = logInName;
              loginNameTextBox.ValidateChildren();
          }
        }

        private void onKBLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the shell's default handler on a support article address built from the
            // configured technical support home URL.
            System.Diagnostics.Process.Start(HelpConfiguration.TechnicalSupportHomeURL + "/view_article.asp?ArticleID=6387");
        }

        #endregion

        #region AUTHENTICATION
        private void authenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The login box is enabled only while Windows authentication is on.
            SetAuthenticationEnabledState(authenticationCheckBox.Checked);

            //Both validators to be called
            userNameTextBox.ValidateChildren();

            //For windows login name validation
            loginNameTextBox.ValidateChildren();

        }

        /// <summary>
        /// Shared by PostBindPanelToData and the CheckedChanged handler so that both apply the same
        /// rule.
        /// </summary>
        private void SetAuthenticationEnabledState(Boolean isEnabled)
        {
            loginNameTextBox.Enabled = isEnabled;
        }

        /// <summary>
        /// Does nothing when Windows authentication is off. Otherwise it resolves the SID for
        /// DomainUser, which may be null if no lookup succeeded, and stores it on the technician
        /// only if it differs.
        /// </summary>
        public void PersistWindowsAuthCredentials()
        {
            if (authenticationCheckBox.Checked)
            {
                string sid = GetTechnicianSid(_technician.DomainUser);
                if (_technician.SecurityIdentifier != sid)
                {
                    //Update the technician's sid
                    _technician.SecurityIdentifier = sid;
                }

                // A reassigned technician is persisted on the form's session, using this
                // technician's license type value.
                if (_technicianReassigned != null)
                {
                    //Update technician related to the previous domain
                    AdministrationAddIn.Instance.AdministrationModule.Service.PersistTechnician(
                        ParentBrariVanForm.DBSession, _technicianReassigned, _technician.LicenseType.Value);
                }
            }
        }

        #endregion AUTHENTICATION

        #region SECURITY IDENTIFIER
        /// <summary>
        /// Splits on the last backslash (Path.DirectorySeparatorChar on Windows): "CORP\bob" gives
        /// domain "CORP" and user "bob", "\bob" gives an empty domain and user "bob", and "bob"
        /// gives user "bob" with no domain. "CORP\" leaves the user empty, so there is no lookup,
        /// no cache entry and a null result.
        /// </summary>
        private string GetTechnicianSid(string domainUser)
        {
            string sid = null;
            if (!String.IsNullOrEmpty(domainUser))
            {
                if (_technicianSids.ContainsKey(domainUser))
                {
                    //SID would have not changed since the last time we checked
                    sid = _technicianSids[domainUser];
                }
                else
                {
                    //extract the domain (missing domains are ok) and user name from domainUser
                    string domain = String.Empty;
                    string user = String.Empty;
                    int i = domainUser.LastIndexOf(Path.DirectorySeparatorChar);
                    if (i != -1)
                    {
                        if (i > 0)
                        {
                            domain = domainUser.Substring(0, i);
                        }
                        user = domainUser.Substring(i + 1);
                    }
                    else
                    {
                        user = domainUser;
                    }
                    // Both parts are trimmed after splitting, so " CORP \ bob " looks up CORP and
                    // bob, while the cache key keeps the untrimmed string.
                    domain = domain.Trim();
                    user = user.Trim();

                    if (!String.IsNullOrEmpty(user))
                    {
                        // The wait cursor stays up for both lookups and is released when the using
                        // block ends.
                        using (WaitCursor waitCursor = new WaitCursor())
                        {
                            //looking up the account may take several seconds to complete

                            sid = GetUserSidFromWmi(domain, user);

                            // WMI is tried first; the directory lookup runs only when WMI returned
                            // no SID.
                            if (sid == null)
                            {
                                sid = GetUserSidFromDirectory(domain, user);
                            }

                            //update the cache with the found values (may be null)
                            _technicianSids.Add(domainUser, sid);
                        }
                    }
                }
            }
            return sid;
        }

        /// <summary>
        /// An empty domain is replaced by the local machine name, so the WinNT path names a local
        /// account. The objectSid bytes are turned into the SID string form starting with "S-". Any
        /// failure is logged and null is returned.
        /// </summary>
        private string GetUserSidFromDirectory(string domainName, string userName)
        {
            string sid = null;
            try
            {
                if (String.IsNullOrEmpty(domainName))
                {
                    domainName = System.Environment.MachineName;
                }
                string directoryName = String.Format("WinNT://{0}/{1}", domainName, userName);
                DirectoryEntry directoryEntry = new DirectoryEntry(directoryName, null, null, AuthenticationTypes.Secure);
                sid = new SecurityIdentifier((byte[])directoryEntry.Properties["objectSid"][0], 0).Value;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Cannot validate user name: {0}\\{1}", domainName, userName);
            }
            return sid;
        }

        /// <summary>
        /// Binds the Win32_UserAccount object by its domain and name keys and returns its SID
        /// property as a string. Any exception, such as an unknown account, is logged and null is
        /// returned.
        /// </summary>
        private string GetUserSidFromWmi(string domainName, string userName)
        {
            string sid = null;
            try
            {
                string userPath = String.Format(UserSidPath, domainName, userName);
                ManagementPath path = new ManagementPath(userPath);
                ManagementObject user = new ManagementObject(path);
                return (user[SidName].ToString());
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Cannot validate user name: {0}\\{1}", domainName, userName);
            }
            return sid;
        }
        #endregion SECURITY IDENTIFIER
    }
}
