/*
 * Settings panel that picks either an Active Directory domain or an LDAP server as the directory
 * source, binds its controls to the shared DirectoryLocation through bindingSource, and lets the
 * user browse for and test login credentials. BindPanelToData applies the control state for the
 * stored directory type and binds the source. For LDAP it also starts a background worker whose
 * Run fetches user object classes and hands them back to the UI thread through Invoke to
 * BindUserClasses. Switching the radio buttons goes through OnDirectoryChanged, which may reset
 * field mappings, moves the Location binding to the other server box and marks the panel dirty.
 * The _initializing flag silences change notifications while data is being pushed into controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Configuration;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Implements IThreadable so that a ThreadWorker created in StartUserClassesLoader can call Run
    /// on a background thread.
    /// </summary>
    public class LocationConfigurationPanel : DirectoryImporterConfigurationPanel, IConfigurationPanel, BrariVan.Utility.Threading.IThreadable
    {
        #region fields
        /// <summary>
        /// Help topic id handed to the base panel through _helpContextId in the constructor.
        /// </summary>
        private const int PanelHelpContextId = 1155;
        /// <summary>
        /// Localizer key used both for the instance title in the constructor and for the descriptor
        /// built by GetDescriptor, so the two show the same title.
        /// </summary>
        private const int PanelTitleMetadataId = 6943;
        /// <summary>
        /// Localizer key for the error OnTestLogin shows when anonymous access is off and no user
        /// name has been entered.
        /// </summary>
        private const int EmptyUsernameNoAnonymousMessageId = 7079;
        /// <summary>
        /// Prefix that OnTestLogin tries on a non-Active Directory user name when the first test
        /// reports ADInvalidServer.
        /// </summary>
        private const string CNPrefix = "cn=";

        /// <summary>
        /// Null until SetLDAPControlState first runs; afterwards it holds the last applied
        /// directory type, which lets SetLDAPControlState and ResetMappings return early when the
        /// selection has not really changed.
        /// </summary>
        private bool? _isLDAPSelected;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// True while data is being pushed into controls (first binding and BindUserClasses).
        /// ValueChanged ignores changes then, and SetLDAPControlState reads Location from the model
        /// instead of from the text boxes. It starts true, so events raised during construction and
        /// first binding are not reported as user edits.
        /// </summary>
        private bool _initializing = true;
        #endregion

        #region constructor
        public LocationConfigurationPanel()
            : base()
        {
            this.InitializeComponent();

            // The radio buttons' Format and Parse handlers and the change handlers are attached
            // only when TDE.IsRunning is true. The lookups by "Checked" depend on
            // InitializeComponent having already added those bindings.
            if (TDE.IsRunning)
                this.AttachFormattingHandlers();

            this.Name = "LocationConfigurationPanel";

            this.Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            this.LargeImage = Properties.Resources.di_location;
            this.SmallIcon = Properties.Resources.di_location_small;

            this._helpContextId = PanelHelpContextId;
        }

        /// <summary>
        /// Both radio buttons bind Checked to the single DirectoryType property. Each Format and
        /// Parse pair translates between the enum and that button's bool, so for DirectoryType.LDAP
        /// radioLDAP shows true and radioActiveDirectory shows false.
        /// </summary>
        private void AttachFormattingHandlers()
        {
            radioActiveDirectory.DataBindings["Checked"].Format += new ConvertEventHandler(OnFormatActiveDirectoryType);
            radioActiveDirectory.DataBindings["Checked"].Parse += new ConvertEventHandler(OnParseActiveDirectoryType);

            radioLDAP.DataBindings["Checked"].Format += new ConvertEventHandler(OnFormatLDAPType);
            radioLDAP.DataBindings["Checked"].Parse += new ConvertEventHandler(OnParseLDAPType);

            textBoxUserName.TextBox.TextChanged += new EventHandler(OnCredentialsChanged);
            textBoxPassword.TextBox.TextChanged += new EventHandler(OnCredentialsChanged);

            textBoxLDAPServer.TextBox.TextChanged += new EventHandler(OnLocationChanged);
            // textBoxADServer is a plain text box, so its own TextChanged is hooked; the labeled
            // LDAP box exposes an inner TextBox instead.
            textBoxADServer.TextChanged += new EventHandler(OnLocationChanged);

            // Leave commits a typed class into the list, while TextChanged only flags the edit.
            comboBoxUserClass.ComboBox.Leave += new EventHandler(OnLeaveUserClass);
            comboBoxUserClass.ComboBox.TextChanged += new EventHandler(OnUserClassChanged);
        }

        /// <summary>
        /// Adds a typed class to the list if it is missing, so it survives rebinding. Setting
        /// DataSource to null and then back makes the combo box reload its items from the changed
        /// list. Rebinding can replace the text, so the typed value is captured first and written
        /// back to both the control and DirectoryLocation.UserObjectClass. Empty text skips all of
        /// this but still revalidates.
        /// </summary>
        private void OnLeaveUserClass(object sender, EventArgs e)
        {
            IList userClasses = (IList)comboBoxUserClass.DataSource;
            string userClass = comboBoxUserClass.Text;

            if (ValueUtility.IsNotEmptyOrNullString(userClass))
            {
                this.EnsureValueIsInList(userClasses, comboBoxUserClass.Text);
                comboBoxUserClass.DataSource = null;
                comboBoxUserClass.DataSource = userClasses;

                comboBoxUserClass.Text = userClass;
                DirectoryLocation.UserObjectClass = userClass;
            }

            // Runs the registered validators such as OnUserClassValidating, so an empty LDAP class
            // is flagged as soon as focus leaves.
            this.ValidateChildren();
        }
        #endregion

        #region interface overrides
        /// <summary>
        /// Persists through the base class's static SaveLocationConfiguration and only then tells
        /// listeners the data was saved.
        /// </summary>
        public void Save()
        {
            DirectoryImporterConfigurationPanel.SaveLocationConfiguration();

            this.DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
        }

        /// <summary>
        /// Sets the base class's LocationConfiguration to null before raising
        /// PanelDataResetToLastSave, so listeners see the reset after that state has been cleared.
        /// </summary>
        public void Cancel()
        {
            LocationConfiguration = null;

            this.DoPanelChanged(ConfigurationPanelChangeType.PanelDataResetToLastSave);
        }
        #endregion

        #region base class overrides
        /// <summary>
        /// Order matters here. SetLDAPControlState runs while _initializing is still true, so it
        /// takes Location from the model and attaches the right server box to Location before
        /// bindingSource receives its data. The class loader starts only for LDAP. _initializing is
        /// cleared before a blank Active Directory location is filled with the server domain name,
        /// so ValueChanged marks that default as an unsaved change.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            this.SetLDAPControlState(DirectoryLocation.DirectoryType == DirectoryType.LDAP);

            this.bindingSource.DataSource = DirectoryLocation;

            if (DirectoryLocation.DirectoryType == DirectoryType.LDAP)
                this.StartUserClassesLoader();

            _initializing = false;

            if (DirectoryLocation.DirectoryType == DirectoryType.ActiveDirectory
                && string.IsNullOrEmpty(DirectoryLocation.Location))
            {
                DirectoryLocation.Location = GetServerDomainName();
                this.ValueChanged();
            }
        }

        /// <summary>
        /// Registers the custom validators after binding. The ids 7086 and 7081 are the same ones
        /// passed to GetLabelLocalized elsewhere in this class for errors on these two controls.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            ValidatorManager.RegisterCustomValidator(AdminConsoleForm, textBoxLDAPServer, 7086, new CustomValidator.ValidatingEventHandler(this.OnLDAPServerValidating));
            ValidatorManager.RegisterCustomValidator(AdminConsoleForm, comboBoxUserClass, 7081, new CustomValidator.ValidatingEventHandler(this.OnUserClassValidating));
        }

        /// <summary>
        /// Parse for radioLDAP: checked becomes LDAP, and unchecked is taken to mean
        /// ActiveDirectory.
        /// </summary>
        private static void OnParseLDAPType(object sender, ConvertEventArgs e)
        {
            e.Value = ((bool)e.Value) ?
                DirectoryType.LDAP : DirectoryType.ActiveDirectory;
        }

        /// <summary>
        /// Format for radioLDAP: true exactly when the bound type is LDAP.
        /// </summary>
        private static void OnFormatLDAPType(object sender, ConvertEventArgs e)
        {
            e.Value = ((DirectoryType)e.Value) == DirectoryType.LDAP;
        }

        /// <summary>
        /// Mirror of OnParseLDAPType for radioActiveDirectory: checked becomes ActiveDirectory, and
        /// unchecked becomes LDAP.
        /// </summary>
        private static void OnParseActiveDirectoryType(object sender, ConvertEventArgs e)
        {
            e.Value = ((bool)e.Value) ?
                DirectoryType.ActiveDirectory : DirectoryType.LDAP;
        }

        private static void OnFormatActiveDirectoryType(object sender, ConvertEventArgs e)
        {
            e.Value = ((DirectoryType)e.Value) == DirectoryType.ActiveDirectory;
        }

        /// <summary>
        /// Runs on the worker thread started by StartUserClassesLoader. It begins with the default
        /// class list, so a failed fetch still leaves something to bind. The fetch uses
        /// CloneWithoutCredentials, and any exception is logged and swallowed. The result reaches
        /// BindUserClasses through Invoke because controls must be touched on the UI thread; Invoke
        /// blocks this worker until the binding finishes.
        /// </summary>
        public void Run(BrariVan.Utility.Threading.ThreadWorker threadWorker)
        {
            StringList userClasses = LDAPReader.GetDefaultUserClasses();

            try
            {
                userClasses = LDAPReader.FetchUserClasses(DirectoryLocation.CloneWithoutCredentials());
            }
            catch (Exception exception)
            {
                Utility.Common.Logging.Log.Error(exception, "Loading User classes for '{0}'", DirectoryLocation.Location);
            }

            Invoke(new BindUserClassesDelegate(this.BindUserClasses), userClasses);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Puts a metadata placeholder string in the disabled combo box and shows the AppStarting
        /// cursor. BindUserClasses restores both when the worker completes. Below-normal priority
        /// keeps the fetch from competing with the UI thread.
        /// </summary>
        private void StartUserClassesLoader()
        {
            comboBoxUserClass.Text = AdministrationModule.GetMetaString(7109);
            comboBoxUserClass.Enabled = false;
            BrariVan.Utility.Threading.ThreadWorker worker = new BrariVan.Utility.Threading.ThreadWorker("UserClassLoader", this);
            worker.Priority = System.Threading.ThreadPriority.BelowNormal;

            this.Cursor = Cursors.AppStarting;

            worker.StartThread();
        }

        /// <summary>
        /// Static, so the factory can describe the panel without creating it. It uses the same name
        /// and title id that the constructor sets on an instance.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                AdministrationConfigurationPanelFactory.Instance,
                "LocationConfigurationPanel",
                PanelTitleMetadataId,
                Properties.Resources.di_location_small);
        }

        /// <summary>
        /// Signature used by Run to marshal the fetched list onto the UI thread with Invoke.
        /// </summary>
        private delegate void BindUserClassesDelegate(StringList userClasses);
        /// <summary>
        /// Sets _initializing so that the TextChanged raised by rebinding does not mark the panel
        /// dirty. The stored class is added to the list if missing, so assigning DataSource and
        /// then Text keeps the configured value rather than the first list item.
        /// </summary>
        private void BindUserClasses(StringList userClasses)
        {
            _initializing = true;

            string userClass = DirectoryLocation.GetUserObjectClass();

            this.Cursor = this.DefaultCursor;
            this.EnsureValueIsInList(userClasses, userClass);
            comboBoxUserClass.Enabled = true;
            comboBoxUserClass.DataSource = userClasses;

            comboBoxUserClass.Text = userClass;

            _initializing = false;
        }

        private delegate void SetErrorDelegate(Control control, string message);
        /// <summary>
        /// ClearErrors and the change handlers pass null here to clear a control's error.
        /// </summary>
        private void SetError(Control control, string message)
        {
            AdminConsoleForm.SetError(control, message);
        }

        /// <summary>
        /// With Active Directory the class comes from
        /// GetUserObjectClass(DirectoryType.ActiveDirectory) and the combo box is disabled. The
        /// check therefore fails, as Fatal, only for LDAP with an empty class.
        /// </summary>
        private void OnUserClassValidating(object sender, ValidatingCancelEventArgs e)
        {
            e.ValidationStatus =
                radioActiveDirectory.Checked || ValueUtility.IsNotEmptyOrNullString(comboBoxUserClass.Text) ?
                ControlValidationStatus.Pass : ControlValidationStatus.Fatal;
        }

        /// <summary>
        /// Same rule for the LDAP server text: it always passes while Active Directory is selected.
        /// </summary>
        private void OnLDAPServerValidating(object sender, ValidatingCancelEventArgs e)
        {
            e.ValidationStatus =
                radioActiveDirectory.Checked || ValueUtility.IsNotEmptyOrNullString(textBoxLDAPServer.Text) ?
                ControlValidationStatus.Pass : ControlValidationStatus.Fatal;
        }

        /// <summary>
        /// state is the anonymous-access flag: true disables user name, password and Browse,
        /// because those credentials are not used then.
        /// </summary>
        private void SetLoginControlState(bool state)
        {
            textBoxUserName.Enabled = !state;
            textBoxPassword.Enabled = !state;
            buttonBrowse.Enabled = !state;
        }

        /// <summary>
        /// Moves the DirectoryLocation.Location binding to the server box of the selected type.
        /// Both boxes lose their bindings before Location is set, so the old box's text is not
        /// pushed back into the model; the new binding then shows the chosen value. LDAP turns
        /// IncrementalImport off and Active Directory turns it on.
        /// </summary>
        private void SetLDAPControlState(bool isLDAPSelected)
        {
            if (_isLDAPSelected.HasValue && isLDAPSelected == _isLDAPSelected.Value)
                return;

            _isLDAPSelected = isLDAPSelected;

            textBoxADServer.Enabled = !isLDAPSelected;
            textBoxLDAPServer.Enabled = isLDAPSelected;
            labelServerDescription.Enabled = isLDAPSelected;

            // The user class is reset on every switch: LDAP takes the location's own class, Active
            // Directory the class for its type. Combo text and model are both updated so they
            // agree before the combo box is enabled or disabled.
            string userClass =
                isLDAPSelected ?
                DirectoryLocation.GetUserObjectClass() :
                DirectoryLocation.GetUserObjectClass(DirectoryType.ActiveDirectory);

            comboBoxUserClass.Text = userClass;
            DirectoryLocation.UserObjectClass = userClass;
            comboBoxUserClass.Enabled = isLDAPSelected;
            labelUserClassDescription.Enabled = isLDAPSelected;
            buttonRefreshClasses.Enabled = isLDAPSelected;

            string location;

            if (isLDAPSelected)
            {
                location = _initializing ? DirectoryLocation.Location : textBoxLDAPServer.Text;

                textBoxADServer.DataBindings.Clear();
                textBoxLDAPServer.DataBindings.Clear();
                DirectoryLocation.Location = location;
                DirectoryLocation.IncrementalImport = false;
                textBoxLDAPServer.DataBindings.Add(new Binding("Text", bindingSource, "Location", true, DataSourceUpdateMode.OnPropertyChanged, ""));
                return;
            }

            location = _initializing ? DirectoryLocation.Location : textBoxADServer.Text;

            // A default domain is filled in only on user switches. During binding an empty
            // location is left for BindPanelToData to fill after _initializing is cleared.
            if (ValueUtility.IsEmptyOrNullString(location) && !_initializing)
            {
                location = GetServerDomainName();
            }

            textBoxLDAPServer.DataBindings.Clear();
            textBoxADServer.DataBindings.Clear();
            DirectoryLocation.Location = location;
            DirectoryLocation.IncrementalImport = true;
            textBoxADServer.DataBindings.Add(new Binding("Text", bindingSource, "Location", true, DataSourceUpdateMode.OnPropertyChanged, ""));
        }

        /// <summary>
        /// Clears the errors on the user name, Active Directory server and anonymous checkbox, then
        /// revalidates so the registered validators can set their own errors again.
        /// </summary>
        private void ClearErrors()
        {
            SetError(textBoxUserName.TextBox, null);
            SetError(textBoxADServer, null);
            SetError(checkBoxAnonymousAccess, null);

            this.ValidateChildren();
        }

        private string GetUserName(DirectoryBrowser browser)
        {
            ImportItem item = browser.Item;

            if (item == null)
                return null;

            string userName = null;

            try
            {
                if (DirectoryLocation.DirectoryType == DirectoryType.ActiveDirectory)
                {
                    DirectoryEntry entry = DirectorySearchHelper.GetDirectoryEntry(
                        item.FullPath,
                        browser.DirectoryLocation.UserName,
                        browser.DirectoryLocation.DecryptedPassword);

                    PropertyValueCollection values = entry.Properties["sAMAccountName"];

                    if (values != null && values.Count > 0)
                    {
                        userName = values[0].ToString();
                        string[] parts = browser.DirectoryLocation.Location.Split(new char[] { '.' });
                        userName = parts[0] + "\\" + userName;
                    }
                }
                else
                {
                    userName = item.PartialPath;

                    if (!ValueUtility.IsEmptyOrNullString(userName) && userName.IndexOf('/') == 0)
                        userName = userName.Substring(1);
                }
            }
            catch (Exception exception)
            {
                Utility.Common.Logging.Log.Error(exception, "Retrieving the username for selected object");
            }

            if (ValueUtility.IsEmptyOrNullString(userName))
                userName = item.Name;

            return userName;
        }

        /// <summary>
        /// The user-name binding updates only on validation, so WriteValue pushes the new text into
        /// DirectoryLocation at once, without waiting for the control to lose focus.
        /// </summary>
        private void SetTextBoxValue(string userName)
        {
            textBoxUserName.Text = userName;
            textBoxUserName.DataBindings["Text"].WriteValue();
        }

        /// <summary>
        /// Central change notifier: it does nothing while _initializing is set; otherwise it raises
        /// PanelDataChanged and sets IsConfigurationDirty.
        /// </summary>
        private void ValueChanged()
        {
            if (!_initializing)
            {
                this.DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
                IsConfigurationDirty = true;
            }
        }
        #endregion

        #region event handlers
        /// <summary>
        /// The class list needs a location to query. With none, the LDAP server box gets an error
        /// and no worker is started.
        /// </summary>
        private void OnRefreshClasses(object sender, EventArgs e)
        {
            if (ValueUtility.IsEmptyOrNullString(DirectoryLocation.Location))
            {
                this.SetError(textBoxLDAPServer.TextBox,
                    AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7086));

                return;
            }

            this.StartUserClassesLoader();
        }

        /// <summary>
        /// Flags the change and enables or disables the credential controls to match the checkbox.
        /// </summary>
        private void OnAnonymousAccessChanged(object sender, EventArgs e)
        {
            this.ValueChanged();
            this.SetLoginControlState(checkBoxAnonymousAccess.Checked);
        }

        /// <summary>
        /// While loading, or with Active Directory selected, the combo box is disabled and its text
        /// is set by code, so only edits made while it is enabled mark the panel dirty.
        /// BindUserClasses covers its own updates made while enabled with _initializing.
        /// </summary>
        private void OnUserClassChanged(object sender, EventArgs e)
        {
            if (comboBoxUserClass.Enabled)
                this.ValueChanged();
        }

        /// <summary>
        /// Only radioActiveDirectory is wired to this handler; its CheckedChanged fires both when
        /// it becomes checked and when it becomes unchecked. ResetMappings must run before
        /// SetLDAPControlState: both return early when _isLDAPSelected already equals the new
        /// value, and only SetLDAPControlState updates that field.
        /// </summary>
        private void OnDirectoryChanged(object sender, EventArgs e)
        {
            this.ResetMappings(!radioActiveDirectory.Checked);
            this.SetLDAPControlState(!radioActiveDirectory.Checked);
            this.ClearErrors();
            this.ValueChanged();
        }

        /// <summary>
        /// Rebuilds the default field mappings for the new directory type only when they have not
        /// been customised. That means either no user or technician fields exist, or both
        /// collections equal the defaults parsed from the current location. The new UserFields and
        /// TechnicianFields are copied onto DirectoryLocation, and ReloadConfiguration then runs.
        /// </summary>
        private void ResetMappings(bool isLDAPSelected)
        {
            if (_isLDAPSelected.HasValue && isLDAPSelected == _isLDAPSelected.Value)
                return;

            MappingDataBuilder builder = new MappingDataBuilder();
            ImportFieldCollection userFields;
            ImportFieldCollection technicianFields;

            DirectoryLocation currentLocation = DirectoryLocation.Clone(true) as DirectoryLocation;

            builder.ParseDefaultConfiguration(
                currentLocation,
                out userFields,
                out technicianFields);

            DirectoryImporterConfigurationPanel.PrepareSave();

            if ((currentLocation.UserFields.Count == 0
                && currentLocation.TechnicianFields.Count == 0)
                || (currentLocation.UserFields.Equals(userFields)
                && currentLocation.TechnicianFields.Equals(technicianFields)))
            {
                currentLocation.DirectoryType = isLDAPSelected ? DirectoryType.LDAP : DirectoryType.ActiveDirectory;

                builder.BuildDefaultFieldMappings(currentLocation);

                DirectoryLocation.UserFields = currentLocation.UserFields;
                DirectoryLocation.TechnicianFields = currentLocation.TechnicianFields;
                this.ReloadConfiguration();
            }
        }

        /// <summary>
        /// Browses using the result of Clone(false), filling an empty Active Directory location
        /// with the server domain name first. The panel changes only when the dialog returns OK;
        /// the picked name is then written through SetTextBoxValue and flagged as a change.
        /// </summary>
        private void OnBrowse(object sender, EventArgs e)
        {
            DirectoryLocation location = DirectoryLocation.Clone(false) as DirectoryLocation;

            if (location.DirectoryType == DirectoryType.ActiveDirectory && ValueUtility.IsEmptyOrNullString(location.Location))
                location.Location = GetServerDomainName();

            DirectoryBrowser browser = new DirectoryBrowser(location);

            if (browser.ShowDialog() == DialogResult.OK)
            {
                this.SetTextBoxValue(this.GetUserName(browser));
                this.ValueChanged();
            }
        }

        /// <summary>
        /// Validation runs first. Anonymous tests use CloneWithoutCredentials, and other tests
        /// require a user name. An Active Directory test also needs a server. The service call runs
        /// under a wait cursor that the finally block removes, and any exception becomes Unknown.
        /// </summary>
        private void OnTestLogin(object sender, EventArgs e)
        {
            this.ClearErrors();

            if (!this.ValidateChildren())
                return;

            DirectoryLocation location;

            if (checkBoxAnonymousAccess.Checked)
            {
                location = DirectoryLocation.CloneWithoutCredentials();
            }
            else
            {
                if (ValueUtility.IsEmptyOrNullString(DirectoryLocation.UserName))
                {
                    this.SetError(textBoxUserName.TextBox, AdministrationAddIn.Instance.Localizer.GetLabelLocalized(EmptyUsernameNoAnonymousMessageId));
                    return;
                }

                location = DirectoryLocation.Clone(false) as DirectoryLocation;
            }

            if (location.DirectoryType == DirectoryType.ActiveDirectory && ValueUtility.IsEmptyOrNullString(location.Location))
            {
                this.SetError(textBoxADServer,
                    AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7084));

                return;
            }

            TestLocationConfigurationResult result;
            Framework.WinForms.WaitCursor cursor = new Framework.WinForms.WaitCursor();

            try
            {
                using (ServiceManagement service = ServiceManagementFactory.GetInstance(TDE.Credentials))
                {
                    try
                    {
                        result = (TestLocationConfigurationResult)service.VerifyMonitorConfiguration(ServicesNames.DirectoryImporterMonitor,
                            location);

                        // For a non-Active Directory location whose user name lacks the prefix, an
                        // ADInvalidServer result triggers one retry with CNPrefix added, e.g.
                        // "admin" becomes "cn=admin". If the retry gives any other result, the
                        // prefixed name goes back to the text box and the model through
                        // SetTextBoxValue.
                        if (result == TestLocationConfigurationResult.ADInvalidServer
                            && location.DirectoryType != DirectoryType.ActiveDirectory
                            && ValueUtility.IsNotEmptyOrNullString(location.UserName)
                            && !location.UserName.StartsWith(CNPrefix))
                        {
                            string oldUserName = location.UserName;
                            location.UserName = CNPrefix + oldUserName;
                            result = (TestLocationConfigurationResult)service.VerifyMonitorConfiguration(ServicesNames.DirectoryImporterMonitor,
                                location);

                            // This probably was a bad change so we'll preserve
                            // what the customer entered.
                            if (result == TestLocationConfigurationResult.ADInvalidServer)
                            {
                                location.UserName = oldUserName;
                            }
                            else
                            {
                                this.SetTextBoxValue(location.UserName);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Utility.Common.Logging.Log.Error(exception, "Testing DirectoryImporter login");
                        result = TestLocationConfigurationResult.Unknown;
                    }
                }
            }
            finally
            {
                cursor.Dispose();
            }

            // Each result other than Unknown either shows the success dialog or puts an error on
            // the control it concerns. Unknown, including failures caught above, shows no message;
            // the exception has only been logged.
            switch (result)
            {
                case TestLocationConfigurationResult.Success:
                    TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7078),
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7077));
                    break;

                case TestLocationConfigurationResult.InvalidClass:
                    this.SetError(comboBoxUserClass.ComboBox,
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7081));
                    break;

                case TestLocationConfigurationResult.InvalidCredentials:
                    // InvalidCredentials is reported on the checkbox when anonymous access was
                    // tried, and on the user name otherwise.
                    if (checkBoxAnonymousAccess.Checked)
                        this.SetError(checkBoxAnonymousAccess,
                            AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7083));
                    else
                        this.SetError(textBoxUserName.TextBox,
                            AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7082));

                    break;

                case TestLocationConfigurationResult.EmptyPasswordAnonymousAccessDisallowed:
                    this.SetError(checkBoxAnonymousAccess,
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7083));
                    break;

                case TestLocationConfigurationResult.MissingDirectoryServer:
                    this.SetError(textBoxLDAPServer.TextBox,
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7086));
                    break;

                case TestLocationConfigurationResult.LDAPServerUnavailable:
                    this.SetError(textBoxLDAPServer.TextBox,
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7080));
                    break;

                case TestLocationConfigurationResult.MissingDomainServer:
                    this.SetError(textBoxADServer,
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7084));
                    break;

                case TestLocationConfigurationResult.ADInvalidServer:
                    this.SetError(textBoxUserName.TextBox,
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7085));
                    break;
                case TestLocationConfigurationResult.Unknown:
                    break;
            }
        }

        /// <summary>
        /// Clears any user-name error left by OnTestLogin once the credentials are edited.
        /// </summary>
        private void OnCredentialsChanged(object sender, EventArgs e)
        {
            this.SetError(textBoxUserName.TextBox, null);
            this.ValueChanged();
        }

        /// <summary>
        /// Handles both server boxes; it clears the error on the LDAP server box and flags the
        /// change.
        /// </summary>
        private void OnLocationChanged(object sender, EventArgs e)
        {
            this.SetError(textBoxLDAPServer.TextBox, null);
            this.ValueChanged();
        }

        /// <summary>
        /// Refills a blank Active Directory server with the domain name when focus leaves. The box
        /// is bound to Location only while Active Directory is selected, and that binding then
        /// carries the value into the model.
        /// </summary>
        private void OnLeaveADServer(object sender, EventArgs e)
        {
            if (ValueUtility.IsEmptyOrNullString(textBoxADServer.Text))
                textBoxADServer.Text = GetServerDomainName();
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns bindingSource, which was created with this container, so the binding
            // source is released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.buttonTestLogin = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.groupBox2 = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.checkBoxAnonymousAccess = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxPassword = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.buttonBrowse = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.textBoxUserName = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.labelUserNameDescription = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.groupBox1 = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.radioActiveDirectory = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
            this.radioLDAP = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
            this.textBoxLDAPServer = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.labelServerDescription = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.labelUserClassDescription = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.textBoxADServer = new BrariVan.Application.Framework.WinForms.BrariVanTextBox();
            this.buttonRefreshClasses = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.comboBoxUserClass = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonTestLogin
            // 
            this.buttonTestLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTestLogin.AutoSize = true;
            this.buttonTestLogin.Location = new System.Drawing.Point(0, 10);
            this.buttonTestLogin.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.buttonTestLogin.Name = "buttonTestLogin";
            this.buttonTestLogin.Size = new System.Drawing.Size(89, 23);
            this.buttonTestLogin.TabIndex = 0;
            this.buttonTestLogin.Text = "Test Login";
            this.buttonTestLogin.UseVisualStyleBackColor = true;
            this.buttonTestLogin.Click += new System.EventHandler(this.OnTestLogin);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.checkBoxAnonymousAccess);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 242);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(494, 131);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // checkBoxAnonymousAccess
            // 
            this.checkBoxAnonymousAccess.AutoSize = true;
            this.checkBoxAnonymousAccess.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "UseAnonymousAuthentication", true));
            this.checkBoxAnonymousAccess.Location = new System.Drawing.Point(7, -1);
            this.checkBoxAnonymousAccess.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAnonymousAccess.Name = "checkBoxAnonymousAccess";
            this.checkBoxAnonymousAccess.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBoxAnonymousAccess.Size = new System.Drawing.Size(159, 17);
            this.checkBoxAnonymousAccess.TabIndex = 0;
            this.checkBoxAnonymousAccess.Text = "Enable anonymous access";
            this.checkBoxAnonymousAccess.UseVisualStyleBackColor = true;
            this.checkBoxAnonymousAccess.CheckedChanged += new System.EventHandler(this.OnAnonymousAccessChanged);
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BrariVan.Core.DirectoryImporter.DirectoryLocation);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textBoxPassword, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonBrowse, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUserName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUserNameDescription, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(490, 116);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.AutoSize = true;
            this.textBoxPassword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.textBoxPassword.Caption = "Password:";
            this.textBoxPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "DecryptedPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.textBoxPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPassword.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.textBoxPassword.FormKey = null;
            this.textBoxPassword.HasPaddingForErrorIcon = true;
            this.textBoxPassword.Location = new System.Drawing.Point(10, 71);
            this.textBoxPassword.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(395, 35);
            this.textBoxPassword.TabIndex = 3;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowse.Location = new System.Drawing.Point(405, 23);
            this.buttonBrowse.Margin = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.OnBrowse);
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Caption = "User Name:";
            this.textBoxUserName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "UserName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.textBoxUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUserName.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.textBoxUserName.FormKey = null;
            this.textBoxUserName.HasPaddingForErrorIcon = true;
            this.textBoxUserName.Location = new System.Drawing.Point(10, 10);
            this.textBoxUserName.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(395, 38);
            this.textBoxUserName.TabIndex = 0;
            // 
            // labelUserNameDescription
            // 
            this.labelUserNameDescription.AutoSize = true;
            this.labelUserNameDescription.IsRequired = false;
            this.labelUserNameDescription.Location = new System.Drawing.Point(13, 48);
            this.labelUserNameDescription.Name = "labelUserNameDescription";
            this.labelUserNameDescription.Size = new System.Drawing.Size(122, 13);
            this.labelUserNameDescription.TabIndex = 2;
            this.labelUserNameDescription.Text = "(e.g., domain\\username)";
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(494, 232);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Directory Service";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.Controls.Add(this.radioActiveDirectory, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.radioLDAP, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxLDAPServer, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelServerDescription, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelUserClassDescription, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.textBoxADServer, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonRefreshClasses, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxUserClass, 1, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(490, 217);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // radioActiveDirectory
            // 
            this.radioActiveDirectory.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.radioActiveDirectory, 3);
            this.radioActiveDirectory.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "DirectoryType", true));
            this.radioActiveDirectory.Location = new System.Drawing.Point(10, 10);
            this.radioActiveDirectory.Margin = new System.Windows.Forms.Padding(0);
            this.radioActiveDirectory.Name = "radioActiveDirectory";
            this.radioActiveDirectory.Size = new System.Drawing.Size(350, 17);
            this.radioActiveDirectory.TabIndex = 0;
            this.radioActiveDirectory.TabStop = true;
            this.radioActiveDirectory.Text = "Use the Microsoft Windows network directory service for this domain:";
            this.radioActiveDirectory.UseVisualStyleBackColor = true;
            this.radioActiveDirectory.CheckedChanged += new System.EventHandler(this.OnDirectoryChanged);
            // 
            // radioLDAP
            // 
            this.radioLDAP.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.radioLDAP, 3);
            this.radioLDAP.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "DirectoryType", true));
            this.radioLDAP.Location = new System.Drawing.Point(10, 67);
            this.radioLDAP.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.radioLDAP.Name = "radioLDAP";
            this.radioLDAP.Size = new System.Drawing.Size(129, 17);
            this.radioLDAP.TabIndex = 2;
            this.radioLDAP.TabStop = true;
            this.radioLDAP.Text = "Use this LDAP server:";
            this.radioLDAP.UseVisualStyleBackColor = true;
            // 
            // textBoxLDAPServer
            // 
            this.textBoxLDAPServer.Caption = "Server:";
            this.tableLayoutPanel2.SetColumnSpan(this.textBoxLDAPServer, 2);
            this.textBoxLDAPServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLDAPServer.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.textBoxLDAPServer.FormKey = null;
            this.textBoxLDAPServer.HasPaddingForErrorIcon = true;
            this.textBoxLDAPServer.Location = new System.Drawing.Point(30, 94);
            this.textBoxLDAPServer.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.textBoxLDAPServer.Name = "textBoxLDAPServer";
            this.textBoxLDAPServer.Size = new System.Drawing.Size(450, 41);
            this.textBoxLDAPServer.TabIndex = 3;
            // 
            // labelServerDescription
            // 
            this.labelServerDescription.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.labelServerDescription, 2);
            this.labelServerDescription.IsRequired = false;
            this.labelServerDescription.Location = new System.Drawing.Point(30, 135);
            this.labelServerDescription.Margin = new System.Windows.Forms.Padding(0);
            this.labelServerDescription.Name = "labelServerDescription";
            this.labelServerDescription.Size = new System.Drawing.Size(146, 13);
            this.labelServerDescription.TabIndex = 4;
            this.labelServerDescription.Text = "(e.g., LDAP://server.org:389)";
            // 
            // labelUserClassDescription
            // 
            this.labelUserClassDescription.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.labelUserClassDescription, 2);
            this.labelUserClassDescription.IsRequired = false;
            this.labelUserClassDescription.Location = new System.Drawing.Point(30, 194);
            this.labelUserClassDescription.Margin = new System.Windows.Forms.Padding(0);
            this.labelUserClassDescription.Name = "labelUserClassDescription";
            this.labelUserClassDescription.Size = new System.Drawing.Size(127, 13);
            this.labelUserClassDescription.TabIndex = 7;
            this.labelUserClassDescription.Text = "(e.g., organizationPerson)";
            // 
            // textBoxADServer
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.textBoxADServer, 2);
            this.textBoxADServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxADServer.Location = new System.Drawing.Point(30, 37);
            this.textBoxADServer.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.textBoxADServer.Name = "textBoxADServer";
            this.textBoxADServer.Size = new System.Drawing.Size(430, 20);
            this.textBoxADServer.TabIndex = 1;
            this.textBoxADServer.Leave += new System.EventHandler(this.OnLeaveADServer);
            // 
            // buttonRefreshClasses
            // 
            this.buttonRefreshClasses.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonRefreshClasses.Image = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.Refresh;
            this.buttonRefreshClasses.Location = new System.Drawing.Point(453, 171);
            this.buttonRefreshClasses.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRefreshClasses.Name = "buttonRefreshClasses";
            this.buttonRefreshClasses.Size = new System.Drawing.Size(27, 23);
            this.buttonRefreshClasses.TabIndex = 6;
            this.buttonRefreshClasses.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonRefreshClasses.UseVisualStyleBackColor = true;
            this.buttonRefreshClasses.Click += new System.EventHandler(this.OnRefreshClasses);
            // 
            // comboBoxUserClass
            // 
            this.comboBoxUserClass.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxUserClass.Caption = "Object Class:";
            this.comboBoxUserClass.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "UserObjectClass", true));
            this.comboBoxUserClass.DataSource = null;
            this.comboBoxUserClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxUserClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxUserClass.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.comboBoxUserClass.FormKey = null;
            this.comboBoxUserClass.HasPaddingForErrorIcon = true;
            this.comboBoxUserClass.Location = new System.Drawing.Point(30, 158);
            this.comboBoxUserClass.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.comboBoxUserClass.Name = "comboBoxUserClass";
            this.comboBoxUserClass.Size = new System.Drawing.Size(423, 36);
            this.comboBoxUserClass.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 232);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 10);
            this.panel1.TabIndex = 4;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.buttonTestLogin);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 373);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(494, 33);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // LocationConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 423);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "buttonTestLogin";
            metadataLeaf1.Id = 6960;
            metadataLeaf1.ThisComponent = this.buttonTestLogin;
            metadataLeaf2.ComponentName = "groupBox2";
            metadataLeaf2.Id = -1;
            metadataLeaf2.ThisComponent = this.groupBox2;
            metadataLeaf3.ComponentName = "checkBoxAnonymousAccess";
            metadataLeaf3.Id = 6955;
            metadataLeaf3.ThisComponent = this.checkBoxAnonymousAccess;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 6958;
            metadataLeaf4.ThisComponent = this.textBoxPassword;
            metadataLeaf5.ComponentName = "buttonBrowse";
            metadataLeaf5.Id = 6959;
            metadataLeaf5.ThisComponent = this.buttonBrowse;
            metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf6.Id = 6956;
            metadataLeaf6.ThisComponent = this.textBoxUserName;
            metadataLeaf7.ComponentName = "labelUserNameDescription";
            metadataLeaf7.Id = 6957;
            metadataLeaf7.ThisComponent = this.labelUserNameDescription;
            metadataLeaf8.ComponentName = "groupBox1";
            metadataLeaf8.Id = 6945;
            metadataLeaf8.ThisComponent = this.groupBox1;
            metadataLeaf9.ComponentName = "radioActiveDirectory";
            metadataLeaf9.Id = 6946;
            metadataLeaf9.ThisComponent = this.radioActiveDirectory;
            metadataLeaf10.ComponentName = "radioLDAP";
            metadataLeaf10.Id = 6947;
            metadataLeaf10.ThisComponent = this.radioLDAP;
            metadataLeaf11.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf11.Id = 6950;
            metadataLeaf11.ThisComponent = this.textBoxLDAPServer;
            metadataLeaf12.ComponentName = "labelServerDescription";
            metadataLeaf12.Id = 6952;
            metadataLeaf12.ThisComponent = this.labelServerDescription;
            metadataLeaf13.ComponentName = "labelUserClassDescription";
            metadataLeaf13.Id = 6953;
            metadataLeaf13.ThisComponent = this.labelUserClassDescription;
            metadataLeaf14.ComponentName = "textBoxADServer";
            metadataLeaf14.Id = 6949;
            metadataLeaf14.ThisComponent = this.textBoxADServer;
            metadataLeaf15.ComponentName = "buttonRefreshClasses";
            metadataLeaf15.Id = 6954;
            metadataLeaf15.ThisComponent = this.buttonRefreshClasses;
            metadataLeaf16.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf16.Id = 6951;
            metadataLeaf16.ThisComponent = this.comboBoxUserClass;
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
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.MetadataIds.Add(metadataLeaf15);
            this.MetadataIds.Add(metadataLeaf16);
            this.Name = "LocationConfigurationPanel";
            this.Size = new System.Drawing.Size(494, 423);
            this.ConsolidateMetadataIds();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        #region IConfigurationPanel Members
        /// <summary>
        /// Explicit implementation that returns the control's Name, set in the constructor to the
        /// same string GetDescriptor uses.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get
            {
                return base.Name;
            }
        }
        #endregion

        #region Privates
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton buttonTestLogin;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox textBoxPassword;
        private BrariVan.Application.Framework.WinForms.BrariVanButton buttonBrowse;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox textBoxUserName;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel labelUserNameDescription;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private BrariVan.Application.Framework.WinForms.BrariVanRadioButton radioActiveDirectory;
        private BrariVan.Application.Framework.WinForms.BrariVanRadioButton radioLDAP;
        /// <summary>
        /// Bound to Location only while LDAP is selected; SetLDAPControlState adds and removes the
        /// binding.
        /// </summary>
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox textBoxLDAPServer;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel labelServerDescription;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel labelUserClassDescription;
        /// <summary>
        /// Gets DirectoryLocation as its data in BindPanelToData; every control binding in this
        /// panel, including those SetLDAPControlState moves, goes through it.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Bound to Location only while Active Directory is selected; see SetLDAPControlState.
        /// </summary>
        private BrariVan.Application.Framework.WinForms.BrariVanTextBox textBoxADServer;
        private BrariVan.Application.Framework.WinForms.BrariVanButton buttonRefreshClasses;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox checkBoxAnonymousAccess;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox comboBoxUserClass;
        #endregion
    }
}
