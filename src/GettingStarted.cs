/*
 * Shows a "Getting Started" window whose grouped links either open an administration console
 * panel, run the configuration wizard, or open a web page whose configured address has the
 * technician's language code inserted. The constructor builds the controls, then two lookup tables
 * that map each link item to its panel name or to its URL, hides some links for languages other
 * than English, and registers the form in TDE.Cache. PostBindFormToData must run before any link
 * is clicked, because it fills the command fields the click handlers use and applies license-based
 * visibility. The "don't show" check box reads and writes the technician's
 * ShowGettingStartedWindow preference, and Dispose removes the cache entry.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Business.Administration;
    using BrariVan.Core.Configuration;
    using BrariVan.Core.Localization;
    using BrariVan.Framework.ErrorHandling;

    public class GettingStarted : BrariVanForm {
        /// <summary>
        /// Used both as the form's Name and as its key in TDE.Cache: the constructor adds the entry
        /// under this key and Dispose removes it.
        /// </summary>
        public const string Identifier = "GettingStarted";
        /// <summary>
        /// Panel names handed to DisplayAdministrationConsole.PanelToOpenName; the panel names used
        /// only once are written inline in SetupNavBarItemAdminConsolePanelNames instead.
        /// </summary>
        private const string AuditingLandingConfigurationPanel = "AuditingLandingConfigurationPanel";
        private const string MergingLandingConfigurationPanel = "MergingLandingConfigurationPanel";
        private const string NetworkDiscoveryLandingConfigurationPanel = "NetworkDiscoveryLandingConfigurationPanel";
        private const string VendorBaseDataConfigurationPanel = "VendorBaseDataConfigurationPanel";
        private const string WorkOrderNotificationTemplatesConfigurationPanel = "WorkOrderNotificationTemplatesConfigurationPanel";
        private const string EMailMonitorConfigurationPanel = "EMailMonitorConfigurationPanel";
        private const string LifeCycleBaseDataPanel = "LifeCycleBaseDataPanel";
        private const string OperatingHoursConfigurationPanel = "OperatingHoursConfigurationPanel";
        private const string PriorityBaseDataPanel = "PriorityBaseDataPanel";
        private const string WorkOrderTemplateBaseDataPanel = "WorkOrderTemplateBaseDataPanel";
        private const string WorkOrderTypesPanel = "WorkOrderTypesPanel";
        private const string PurchasingBillToShipToAddressConfigurationPanel = "PurchasingBillToShipToAddressConfigurationPanel";

        /// <summary>
        /// License item keys passed to License.IsItemLicensed in HideUnlicensedNavBarItems to
        /// decide whether a single link is shown.
        /// </summary>
        private const string MergeServiceLicenseKey = "MERGESERVICE";
        private const string TemplatesLicenseKey = "TEMPLATES";
        private const string TIAgentLicenseKey = "TIAGENT";
        private const string RemoteLicenseKey = "REMOTE";
        private const string TIReceiveLicenseKey = "TIRECEIVE";

        /// <summary>
        /// Names of string parameters read from AdministrationAddIn.Instance.Configuration; each
        /// value is a format string whose {0} receives the language code, so a stored "/{0}/guide"
        /// becomes "/fr/guide" for a French technician.
        /// </summary>
        private const string AdminGuideUrlParam = "AdminGuideURL";
        private const string AskAQuestionUrlParam = "AskAQuestionURL";
        private const string AttendABrariVanSoftwareWebinarUrlParam = "AttendABrariVanSoftwareWebinarURL";
        private const string AttendABrariVanWebinarUrlParam = "AttendABrariVanWebinarURL";
        private const string AvailableBrariVanTrainingUrlParam = "AvailableBrariVanTrainingURL";
        private const string EvaluationGuideUrlParam = "EvaluationGuideAndKeyFeaturesURL";
        private const string HomePageUrlParam = "HomePageURL";
        private const string MySupportCenterUrlParam = "MySupportCenterURL";
        private const string OtherBrariVanSoftwareSolutionsUrlParam = "OtherBrariVanSoftwareSolutionsURL";
        private const string WhatsNewUrlParam = "WhatsNewURL";

        /// <summary>
        /// Compared with string.Equals, which is ordinal and case-sensitive, so only the exact code
        /// "en" keeps the English-only links visible.
        /// </summary>
        private const string EnglishLanguageCode = "en";
        private const string TerritoryLicenseKey = "TERRITORY";

        /// <summary>
        /// One command instance shared by every panel link; its PanelToOpenName is overwritten
        /// before each Execute, so the value left behind is whatever the last link set.
        /// </summary>
        private DisplayAdministrationConsole _displayAdministrationConsoleCmd;
        private ApplicationCommand _displayConfigurationWizardCmd;
        /// <summary>
        /// Keyed by control instance, so it can only be filled after InitializeComponent has
        /// created the items; Dictionary.Add throws on a null or repeated key.
        /// </summary>
        private Dictionary<BrariVanNavBarItem, string> _navBarItemAdminConsolePanelNames;
        /// <summary>
        /// Built inside the try block of SetupNavBarItemUrls, so a bad parameter or duplicate item
        /// surfaces as an ApplicationErrorException from the constructor.
        /// </summary>
        private Dictionary<BrariVanNavBarItem, string> _navBarItemUrls;
        /// <summary>
        /// Formatted once in the constructor; a language change made while the form stays open is
        /// not picked up.
        /// </summary>
        private string _homePageUrl;

        private System.ComponentModel.IContainer components;
        private BrariVanCheckBox dontShowNextTimeCheckBox;
        private CustomizeToolStrip customizeToolStrip;
        private DevExpress.XtraNavBar.NavBarControl gettingStartedNavBarControl;
        private BrariVanNavBarGroup learningCenterNavBarGroup;
        private BrariVanNavBarItem adminGuideNavBarItem;
        private BrariVanNavBarItem whatsNewNavBarItem;
        private BrariVanNavBarItem availableTrainingNavBarItem;
        private BrariVanNavBarItem mySupportCenterNavBarItem;
        private BrariVanNavBarItem otherSoftwareSolutionsNavBarItem;
        private BrariVanNavBarItem _attendABrariVanSoftwareWebinarNavBarItem;
        private BrariVanNavBarGroup quickStartNavBarGroup;
        private BrariVanNavBarItem configurationWizardNavBarItem;
        private BrariVanNavBarItem administratorConsoleNavBarItem;
        private BrariVanNavBarGroup setupUsersAndTechniciansNavBarGroup;
        private BrariVanNavBarItem configureDirectoryImporterNavBarItem;
        private BrariVanNavBarItem configureUsersNavBarItem;
        private BrariVanNavBarItem configureTechniciansNavBarItem;
        private BrariVanNavBarGroup setupTechnicianClientNavBarGroup;
        private BrariVanNavBarItem distributeTechnicianClientNavBarItem;
        private BrariVanNavBarGroup setupInventoryNavBarGroup;
        private BrariVanNavBarItem configureAssetDiscoveryNavBarItem;
        private BrariVanNavBarItem configureAuditingNavBarItem;
        private BrariVanNavBarItem configureMergeNavBarItem;
        private BrariVanNavBarItem addLocationsNavBarItem;
        private BrariVanNavBarItem addDepartmentsNavBarItem;
        private BrariVanNavBarGroup setupHelpDeskNavBarGroup;
        private BrariVanNavBarItem configureBusinessHoursNavBarItem;
        private BrariVanNavBarItem addWorkOrderPrioritiesNavBarItem;
        private BrariVanNavBarItem addWorkOrderTypesNavBarItem;
        private BrariVanNavBarItem addWorkOrderTemplatesNavBarItem;
        private BrariVanNavBarItem addNotificationAndEscalationPoliciesNavBarItem;
        private BrariVanNavBarItem configureEmailMonitorNavBarItem;
        private BrariVanNavBarGroup setupPurchasingNavBarGroup;
        private BrariVanNavBarItem addShipToBillToAddressesNavBarItem;
        private BrariVanNavBarItem addVendorInformationNavBarItem;
        private System.Windows.Forms.PictureBox brarivanLogoPictureBox;
        private BrariVanLabel descriptionLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanLabel closingCommentLabel;
        private DevExpress.XtraNavBar.NavBarGroup gettingToKnowBrariVanNavBarGroup;
        private BrariVanNavBarItem attendABrariVanWebinarNavBarItem;
        private BrariVanNavBarItem askAQuestionNavBarItem;
        private BrariVanNavBarItem evaluationGuideAndKeyFeaturesNavBarItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// InitializeComponent must come first because the setup methods use the nav bar items as
        /// dictionary keys and set their Visible flags; each of the three later setup calls reads
        /// the language preference again through GetLanguageCode.
        /// </summary>
        public GettingStarted() {
            InitializeComponent();
            SetupHomePageUrl();
            SetupNavBarItemAdminConsolePanelNames();
            SetupNavBarItemUrls();
            HideNavBarItemsIfLanguageIsNotEnglish();

            // Registers this instance under Identifier; Dispose removes it again, so a second form
            // constructed before the first is disposed replaces the entry.
            TDE.Cache[Identifier] = this;
        }

        private void SetupHomePageUrl() {
            var languageCode = GetLanguageCode();

            // Unlike the link URLs this call is outside any try block, so a missing parameter or a
            // format string with a placeholder other than {0} escapes the constructor as the raw
            // ArgumentNullException or FormatException.
            _homePageUrl = string.Format(AdministrationAddIn.Instance.Configuration.GetStringParameterValue(HomePageUrlParam), languageCode);
        }

        /// <summary>
        /// Covers the seventeen links that open a console panel; the wizard, the plain console link
        /// and the web links are absent, and ShowAdministrationConsolePanelForNavBarItem throws
        /// KeyNotFoundException for any item missing here.
        /// </summary>
        private void SetupNavBarItemAdminConsolePanelNames() {
            _navBarItemAdminConsolePanelNames = new Dictionary<BrariVanNavBarItem, string>();
            _navBarItemAdminConsolePanelNames.Add(addDepartmentsNavBarItem, "DepartmentBaseDataConfigurationPanel");
            _navBarItemAdminConsolePanelNames.Add(addLocationsNavBarItem, "LocationBaseDataConfigurationPanel");
            _navBarItemAdminConsolePanelNames.Add(configureTechniciansNavBarItem, "StaffBaseDataConfigurationPanel");
            _navBarItemAdminConsolePanelNames.Add(configureUsersNavBarItem, "UserBaseDataConfigurationPanel");
            _navBarItemAdminConsolePanelNames.Add(addVendorInformationNavBarItem, VendorBaseDataConfigurationPanel);
            _navBarItemAdminConsolePanelNames.Add(configureAuditingNavBarItem, AuditingLandingConfigurationPanel);
            _navBarItemAdminConsolePanelNames.Add(configureAssetDiscoveryNavBarItem, NetworkDiscoveryLandingConfigurationPanel);
            _navBarItemAdminConsolePanelNames.Add(configureEmailMonitorNavBarItem, EMailMonitorConfigurationPanel);
            _navBarItemAdminConsolePanelNames.Add(addNotificationAndEscalationPoliciesNavBarItem, LifeCycleBaseDataPanel);
            _navBarItemAdminConsolePanelNames.Add(configureMergeNavBarItem, MergingLandingConfigurationPanel);
            _navBarItemAdminConsolePanelNames.Add(distributeTechnicianClientNavBarItem, "ClickOnceInstallation");
            _navBarItemAdminConsolePanelNames.Add(configureBusinessHoursNavBarItem, OperatingHoursConfigurationPanel);
            _navBarItemAdminConsolePanelNames.Add(addWorkOrderPrioritiesNavBarItem, PriorityBaseDataPanel);
            _navBarItemAdminConsolePanelNames.Add(addShipToBillToAddressesNavBarItem, PurchasingBillToShipToAddressConfigurationPanel);
            _navBarItemAdminConsolePanelNames.Add(configureDirectoryImporterNavBarItem, "DirectoryImporterLandingPanel");
            _navBarItemAdminConsolePanelNames.Add(addWorkOrderTemplatesNavBarItem, WorkOrderTemplateBaseDataPanel);
            _navBarItemAdminConsolePanelNames.Add(addWorkOrderTypesNavBarItem, WorkOrderTypesPanel);
        }

        private void SetupNavBarItemUrls() {
            _navBarItemUrls = new Dictionary<BrariVanNavBarItem, string>();
            var languageCode = GetLanguageCode();

            // Nine URLs are read in turn; the first one that fails stops the loop, leaving the
            // dictionary partly filled before the wrapped exception is thrown.
            try {
                var administrationComponentParameters = AdministrationAddIn.Instance.Configuration;

                var evaluationGuideKeyFeaturesUrl = GetUrlWithLanguageCode(EvaluationGuideUrlParam, languageCode);
                _navBarItemUrls.Add(evaluationGuideAndKeyFeaturesNavBarItem, evaluationGuideKeyFeaturesUrl);

                var attendABrariVanWebinarUrl = GetUrlWithLanguageCode(AttendABrariVanWebinarUrlParam, languageCode);
                _navBarItemUrls.Add(attendABrariVanWebinarNavBarItem, attendABrariVanWebinarUrl);

                var askAQuestionUrl = GetUrlWithLanguageCode(AskAQuestionUrlParam, languageCode);
                _navBarItemUrls.Add(askAQuestionNavBarItem, askAQuestionUrl);

                var adminGuideUrl = GetUrlWithLanguageCode(AdminGuideUrlParam, languageCode);
                _navBarItemUrls.Add(adminGuideNavBarItem, adminGuideUrl);

                var whatsNewUrl = GetUrlWithLanguageCode(WhatsNewUrlParam, languageCode);
                _navBarItemUrls.Add(whatsNewNavBarItem, whatsNewUrl);

                var availableBrariVanTrainingUrl = GetUrlWithLanguageCode(AvailableBrariVanTrainingUrlParam, languageCode);
                _navBarItemUrls.Add(availableTrainingNavBarItem, availableBrariVanTrainingUrl);

                var mySupportCenterUrl = GetUrlWithLanguageCode(MySupportCenterUrlParam, languageCode);
                _navBarItemUrls.Add(mySupportCenterNavBarItem, mySupportCenterUrl);

                var otherBrariVanSoftwareSolutionsUrl = GetUrlWithLanguageCode(OtherBrariVanSoftwareSolutionsUrlParam, languageCode);
                _navBarItemUrls.Add(otherSoftwareSolutionsNavBarItem, otherBrariVanSoftwareSolutionsUrl);

                var attendABrariVanSoftwareWebinarUrl = GetUrlWithLanguageCode(AttendABrariVanSoftwareWebinarUrlParam, languageCode);
                _navBarItemUrls.Add(_attendABrariVanSoftwareWebinarNavBarItem, attendABrariVanSoftwareWebinarUrl);
            }
            catch (Exception exception) {
                // Wraps any failure, whether a missing parameter, a bad format string or a
                // duplicate key, with the GettingStartedInitialization code so the constructor
                // fails with an application error instead of a raw exception.
                throw new ApplicationErrorException(exception, AdministrationModuleErrorCode.GettingStartedInitialization);
            }
        }

        private void HideNavBarItemsIfLanguageIsNotEnglish() {
            var languageCode = GetLanguageCode();

            // With a culture of "fr-CA" the code is "fr", which is not "en", so these four items
            // are hidden; their URLs stay in _navBarItemUrls, and HideUnlicensedNavBarItems only
            // toggles their groups, so the hiding holds.
            if (!languageCode.Equals(EnglishLanguageCode)) {
                attendABrariVanWebinarNavBarItem.Visible = false;
                askAQuestionNavBarItem.Visible = false;
                availableTrainingNavBarItem.Visible = false;
                _attendABrariVanSoftwareWebinarNavBarItem.Visible = false;
            }
        }

        /// <summary>
        /// The base binding runs first; commands are fetched before anything can be clicked, and
        /// the check box is set last because setting Checked can raise CheckedChanged, which writes
        /// the preference back.
        /// </summary>
        protected override void PostBindFormToData() {
            base.PostBindFormToData();

            SetupCommands();
            HideUnlicensedNavBarItems();
            SetDontShowNextTimeCheckBox();
        }

        private void SetDontShowNextTimeCheckBox() {
            // Reads the preference for the current session's principal; when
            // ShowGettingStartedWindow is false the box becomes checked, CheckedChanged fires and
            // the same value is saved again.
            var preferencesConfiguration = Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration(TDE.Session.PrincipalName);
            dontShowNextTimeCheckBox.Checked = !preferencesConfiguration.ShowGettingStartedWindow;
        }

        /// <summary>
        /// Metadata ids for the groups and items are assigned here, after the base step and before
        /// the metadata is applied; the three labels and the check box get theirs in
        /// InitializeComponent instead.
        /// </summary>
        protected override void PreApplyMetadata() {
            base.PreApplyMetadata();
            SetNavBarMetadataIds();
        }

        private void SetupCommands() {
            // Commands are looked up by name in the module's command collection; the cast throws
            // InvalidCastException if the registered command is not a
            // DisplayAdministrationConsole.
            _displayAdministrationConsoleCmd = (DisplayAdministrationConsole)AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"];
            _displayConfigurationWizardCmd = AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayConfigurationWizard"];
        }

        /// <summary>
        /// A demo license shows the "Getting to know" group and hides the Learning Center; any
        /// other license does the reverse, so exactly one of the two groups is visible.
        /// </summary>
        private void HideUnlicensedNavBarItems() {
            var license = TDE.Licensing.GetLicense();
            var isDemoLicense = license.IsDemo;
            gettingToKnowBrariVanNavBarGroup.Visible = isDemoLicense;
            learningCenterNavBarGroup.Visible = !isDemoLicense;

            // Each call can both hide and show, so an item becomes visible again whenever the
            // license grants its key.
            SetNavBarItemVisibility(configureMergeNavBarItem, MergeServiceLicenseKey, license);
            SetNavBarItemVisibility(addWorkOrderTemplatesNavBarItem, TemplatesLicenseKey, license);
            SetNavBarItemVisibility(addNotificationAndEscalationPoliciesNavBarItem, TIAgentLicenseKey, license);
            SetNavBarItemVisibility(configureEmailMonitorNavBarItem, TIReceiveLicenseKey, license);

            // The wizard link follows the static IsConfigWizardAvailable flag rather than a
            // license key.
            configurationWizardNavBarItem.Visible = DisplayConfigurationWizardCommand.IsConfigWizardAvailable;
        }

        /// <summary>
        /// Visible is set straight from IsItemLicensed, so the item's earlier visibility has no
        /// effect on the result.
        /// </summary>
        private void SetNavBarItemVisibility(BrariVanNavBarItem navBarItem, string licenseKey, BrariVan.Core.Licensing.License license) {
            navBarItem.Visible = license.IsItemLicensed(licenseKey);
        }

        /// <summary>
        /// Pairs each group and item with a fixed metadata id; an id has to move with its control
        /// if controls are renamed or regrouped.
        /// </summary>
        private void SetNavBarMetadataIds() {
            SetMetadataId(gettingToKnowBrariVanNavBarGroup, 3835);
            SetMetadataId(evaluationGuideAndKeyFeaturesNavBarItem, 3834);
            SetMetadataId(attendABrariVanWebinarNavBarItem, 3821);
            SetMetadataId(askAQuestionNavBarItem, 3819);

            SetMetadataId(quickStartNavBarGroup, 3840);
            SetMetadataId(configurationWizardNavBarItem, 3823);
            SetMetadataId(administratorConsoleNavBarItem, 3818);

            SetMetadataId(setupTechnicianClientNavBarGroup, 3844);
            SetMetadataId(distributeTechnicianClientNavBarItem, 3833);

            SetMetadataId(setupUsersAndTechniciansNavBarGroup, 3845);
            SetMetadataId(configureDirectoryImporterNavBarItem, 3827);
            SetMetadataId(configureUsersNavBarItem, 3832);
            SetMetadataId(configureTechniciansNavBarItem, 3831);

            SetMetadataId(setupInventoryNavBarGroup, 3842);
            SetMetadataId(configureAssetDiscoveryNavBarItem, 3824);
            SetMetadataId(configureAuditingNavBarItem, 3825);
            SetMetadataId(configureMergeNavBarItem, 3829);
            SetMetadataId(addLocationsNavBarItem, 3810);
            SetMetadataId(addDepartmentsNavBarItem, 3809);

            SetMetadataId(setupHelpDeskNavBarGroup, 3841);
            SetMetadataId(configureBusinessHoursNavBarItem, 3826);
            SetMetadataId(addWorkOrderPrioritiesNavBarItem, 3814);
            SetMetadataId(addWorkOrderTypesNavBarItem, 3816);
            SetMetadataId(addWorkOrderTemplatesNavBarItem, 3815);
            SetMetadataId(addNotificationAndEscalationPoliciesNavBarItem, 3811);
            SetMetadataId(configureEmailMonitorNavBarItem, 3828);

            SetMetadataId(setupPurchasingNavBarGroup, 3843);
            SetMetadataId(addShipToBillToAddressesNavBarItem, 3812);
            SetMetadataId(addVendorInformationNavBarItem, 3813);

            SetMetadataId(learningCenterNavBarGroup, 3837);
            SetMetadataId(adminGuideNavBarItem, 3817);
            SetMetadataId(whatsNewNavBarItem, 3846);
            SetMetadataId(availableTrainingNavBarItem, 3822);
            SetMetadataId(mySupportCenterNavBarItem, 3838);
            SetMetadataId(otherSoftwareSolutionsNavBarItem, 3839);
            SetMetadataId(_attendABrariVanSoftwareWebinarNavBarItem, 3820);
        }

        /// <summary>
        /// Form.Show(owner) throws InvalidOperationException on a form that is already visible, so
        /// Visible is cleared first; that lets an open window be shown again and brought forward.
        /// </summary>
        public void ActivateForm(IWin32Window owner) {
            Visible = false;
            Show(owner);
            BringToFront();
        }

        /// <summary>
        /// Every web link handler passes its sender to ShowUrlForNavBarItem, which finds the URL by
        /// item instance.
        /// </summary>
        private void adminGuideNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowUrlForNavBarItem(sender);
        }

        private void whatsNewNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowUrlForNavBarItem(sender);
        }

        private void availableTrainingNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowUrlForNavBarItem(sender);
        }

        private void mySupportCenterNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowUrlForNavBarItem(sender);
        }

        private void otherSoftwareSolutionsNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowUrlForNavBarItem(sender);
        }

        /// <summary>
        /// InitializeComponent wires this handler to _attendABrariVanSoftwareWebinarNavBarItem, so
        /// the URL opened is the one read from AttendABrariVanSoftwareWebinarURL.
        /// </summary>
        private void attendAWebinarNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowUrlForNavBarItem(sender);
        }

        /// <summary>
        /// Relies on SetupCommands having run; the field is null until PostBindFormToData.
        /// </summary>
        private void configurationWizardNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            _displayConfigurationWizardCmd.Execute(null);
        }

        /// <summary>
        /// Clears the panel name an earlier panel link may have left on the shared command, so the
        /// console opens without a preselected panel.
        /// </summary>
        private void administratorConsoleNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            _displayAdministrationConsoleCmd.PanelToOpenName = null;
            _displayAdministrationConsoleCmd.Execute(null);
        }

        /// <summary>
        /// Every panel link handler hands its sender to
        /// ShowAdministrationConsolePanelForNavBarItem, which maps the item to a panel name.
        /// </summary>
        private void distributeTechnicianClientNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void configureDirectoryImporterNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void configureUsersNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void configureTechniciansNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void configureAssetDiscoveryNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void configureAuditingNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void configureMergeNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void addLocationsNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void addDepartmentsNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void configureBusinessHoursNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void addWorkOrderPrioritiesNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void addWorkOrderTypesNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void addWorkOrderTemplatesNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void addNotificationAndEscalationPoliciesNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void configureEmailMonitorNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void addShipToBillToAddressesNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void addVendorInformationNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowAdministrationConsolePanelForNavBarItem(sender);
        }

        private void evaluationGuideNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowUrlForNavBarItem(sender);
        }

        private void attendABrariVanWebinarNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowUrlForNavBarItem(sender);
        }

        private void askAQuestionNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
            ShowUrlForNavBarItem(sender);
        }

        /// <summary>
        /// Fetches the preferences again on each change, stores the inverse of the box, and saves
        /// at once, so there is no separate OK step; it also runs when PostBindFormToData changes
        /// Checked.
        /// </summary>
        private void dontShowNextTimeCheckBox_CheckedChanged(object sender, EventArgs e) {
            var preferencesConfiguration = Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration(TDE.Session.PrincipalName);

            preferencesConfiguration.ShowGettingStartedWindow = !dontShowNextTimeCheckBox.Checked;
            preferencesConfiguration.SaveChanges();
        }

        /// <summary>
        /// Opens the home page URL that was formatted once in the constructor.
        /// </summary>
        private void brarivanLogoPictureBox_Click(object sender, EventArgs e) {
            HelpConfiguration.ShowWebPageInInternetExplorer(_homePageUrl);
        }

        /// <summary>
        /// A null parameter value makes string.Format throw ArgumentNullException, and a
        /// placeholder beyond {0} throws FormatException; both are caught by the try block in
        /// SetupNavBarItemUrls.
        /// </summary>
        private string GetUrlWithLanguageCode(string urlConfigurationParameterName, string languageCode) {
            var url = AdministrationAddIn.Instance.Configuration.GetStringParameterValue(urlConfigurationParameterName);
            return string.Format(url, languageCode);
        }

        /// <summary>
        /// This keeps only the part of the culture name before its hyphen, so
        /// "fr-CA" gives "fr". A name without a hyphen, such as "en", is returned
        /// whole.
        /// </summary>
        private static string GetLanguageCode() {
            // The preference is looked up for the current session principal on every call, so it
            // is read three times while the form is being built.
            var language = Localization.ConfigurationManager.GetTechnicianLanguageConfiguration(TDE.Session.PrincipalName).LanguagePreference;
            var hyphenIndex = language.CultureName.IndexOf("-");
            return hyphenIndex < 0 ? language.CultureName : language.CultureName.Substring(0, hyphenIndex);
        }

        /// <summary>
        /// A sender that is not a BrariVanNavBarItem is ignored. Otherwise the item must be in
        /// _navBarItemAdminConsolePanelNames, and the panel name is set on the shared command
        /// before Execute.
        /// </summary>
        private void ShowAdministrationConsolePanelForNavBarItem(object sender) {
            if (sender is BrariVanNavBarItem) {
                var navBarItem = (BrariVanNavBarItem)sender;
                // The indexer throws KeyNotFoundException for an item with no entry; the name
                // stays on the shared command until the next link overwrites it or the console
                // link clears it.
                _displayAdministrationConsoleCmd.PanelToOpenName = _navBarItemAdminConsolePanelNames[navBarItem];
                _displayAdministrationConsoleCmd.Execute(null);
            }
        }

        /// <summary>
        /// A sender that is not a BrariVanNavBarItem is ignored. Otherwise the item must be in
        /// _navBarItemUrls or the indexer throws.
        /// </summary>
        private void ShowUrlForNavBarItem(object sender) {
            if (sender is BrariVanNavBarItem) {
                var navBarItem = (BrariVanNavBarItem)sender;
                var url = _navBarItemUrls[navBarItem];

                HelpConfiguration.ShowWebPageInInternetExplorer(url);
            }
        }

        /// <summary>
        /// The container from InitializeComponent is disposed only on the disposing path.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
            // Runs on both paths and after base.Dispose, so the cache entry is removed even when
            // disposing is false.
            TDE.Cache.Remove(Identifier);
        }

        /// <summary>
        /// Builds eight nav bar groups and the item links inside them, opens with the "Getting to
        /// know" group active, and wires every item's LinkClicked handler; the one-column table
        /// puts the description and logo in row 0, the nav bar in the stretching row 2, the closing
        /// text in row 3 and the check box in row 4, leaving row 1 empty.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.closingCommentLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.dontShowNextTimeCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.customizeToolStrip = new BrariVan.Application.Framework.WinForms.CustomizeToolStrip(this.components);
            this.gettingStartedNavBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.gettingToKnowBrariVanNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.evaluationGuideAndKeyFeaturesNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.attendABrariVanWebinarNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.askAQuestionNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.learningCenterNavBarGroup = new BrariVan.Application.Framework.WinForms.BrariVanNavBarGroup();
            this.adminGuideNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.whatsNewNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.availableTrainingNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.mySupportCenterNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.otherSoftwareSolutionsNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this._attendABrariVanSoftwareWebinarNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.quickStartNavBarGroup = new BrariVan.Application.Framework.WinForms.BrariVanNavBarGroup();
            this.configurationWizardNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.administratorConsoleNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.setupTechnicianClientNavBarGroup = new BrariVan.Application.Framework.WinForms.BrariVanNavBarGroup();
            this.distributeTechnicianClientNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.setupUsersAndTechniciansNavBarGroup = new BrariVan.Application.Framework.WinForms.BrariVanNavBarGroup();
            this.configureDirectoryImporterNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.configureUsersNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.configureTechniciansNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.setupInventoryNavBarGroup = new BrariVan.Application.Framework.WinForms.BrariVanNavBarGroup();
            this.configureAssetDiscoveryNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.configureAuditingNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.configureMergeNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.addLocationsNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.addDepartmentsNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.setupHelpDeskNavBarGroup = new BrariVan.Application.Framework.WinForms.BrariVanNavBarGroup();
            this.configureBusinessHoursNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.addWorkOrderPrioritiesNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.addWorkOrderTypesNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.addWorkOrderTemplatesNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.addNotificationAndEscalationPoliciesNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.configureEmailMonitorNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.setupPurchasingNavBarGroup = new BrariVan.Application.Framework.WinForms.BrariVanNavBarGroup();
            this.addShipToBillToAddressesNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.addVendorInformationNavBarItem = new BrariVan.Application.Framework.WinForms.BrariVanNavBarItem();
            this.brarivanLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gettingStartedNavBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarivanLogoPictureBox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // closingCommentLabel
            // 
            this.closingCommentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.closingCommentLabel.AutoSize = true;
            this.closingCommentLabel.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.closingCommentLabel.IsRequired = false;
            this.closingCommentLabel.Location = new System.Drawing.Point(10, 594);
            this.closingCommentLabel.Margin = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.closingCommentLabel.Name = "closingCommentLabel";
            this.closingCommentLabel.Size = new System.Drawing.Size(217, 56);
            this.closingCommentLabel.TabIndex = 4;
            this.closingCommentLabel.Text = "Refer to the Administrator\'s Guide for more information on configuring BrariVan!" +
                " to meet your company\'s requirements.";
            // 
            // dontShowNextTimeCheckBox
            // 
            this.dontShowNextTimeCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dontShowNextTimeCheckBox.AutoSize = true;
            this.dontShowNextTimeCheckBox.Location = new System.Drawing.Point(10, 670);
            this.dontShowNextTimeCheckBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.dontShowNextTimeCheckBox.Name = "dontShowNextTimeCheckBox";
            this.dontShowNextTimeCheckBox.Size = new System.Drawing.Size(222, 17);
            this.dontShowNextTimeCheckBox.TabIndex = 3;
            this.dontShowNextTimeCheckBox.Text = "Don\'t show this window next time";
            this.dontShowNextTimeCheckBox.UseVisualStyleBackColor = true;
            this.dontShowNextTimeCheckBox.CheckedChanged += new System.EventHandler(this.dontShowNextTimeCheckBox_CheckedChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(10, 10);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(151, 59);
            this.descriptionLabel.TabIndex = 1;
            this.descriptionLabel.Text = "Quick Start procedures for configuring BrariVan!";
            // 
            // customizeToolStrip
            // 
            this.customizeToolStrip.SelectedToolStrip = null;
            this.customizeToolStrip.StripsToShow = null;
            // 
            // gettingStartedNavBarControl
            // 
            this.gettingStartedNavBarControl.ActiveGroup = this.gettingToKnowBrariVanNavBarGroup;
            this.gettingStartedNavBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gettingStartedNavBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.gettingToKnowBrariVanNavBarGroup,
            this.learningCenterNavBarGroup,
            this.quickStartNavBarGroup,
            this.setupTechnicianClientNavBarGroup,
            this.setupUsersAndTechniciansNavBarGroup,
            this.setupInventoryNavBarGroup,
            this.setupHelpDeskNavBarGroup,
            this.setupPurchasingNavBarGroup});
            this.gettingStartedNavBarControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.adminGuideNavBarItem,
            this.whatsNewNavBarItem,
            this.availableTrainingNavBarItem,
            this.mySupportCenterNavBarItem,
            this.otherSoftwareSolutionsNavBarItem,
            this._attendABrariVanSoftwareWebinarNavBarItem,
            this.configurationWizardNavBarItem,
            this.administratorConsoleNavBarItem,
            this.distributeTechnicianClientNavBarItem,
            this.configureDirectoryImporterNavBarItem,
            this.configureUsersNavBarItem,
            this.configureTechniciansNavBarItem,
            this.configureAssetDiscoveryNavBarItem,
            this.configureAuditingNavBarItem,
            this.configureMergeNavBarItem,
            this.addLocationsNavBarItem,
            this.addDepartmentsNavBarItem,
            this.configureBusinessHoursNavBarItem,
            this.addWorkOrderPrioritiesNavBarItem,
            this.addWorkOrderTypesNavBarItem,
            this.addWorkOrderTemplatesNavBarItem,
            this.addNotificationAndEscalationPoliciesNavBarItem,
            this.configureEmailMonitorNavBarItem,
            this.addShipToBillToAddressesNavBarItem,
            this.addVendorInformationNavBarItem,
            this.evaluationGuideAndKeyFeaturesNavBarItem,
            this.attendABrariVanWebinarNavBarItem,
            this.askAQuestionNavBarItem});
            this.gettingStartedNavBarControl.Location = new System.Drawing.Point(0, 90);
            this.gettingStartedNavBarControl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.gettingStartedNavBarControl.Name = "gettingStartedNavBarControl";
            this.gettingStartedNavBarControl.Size = new System.Drawing.Size(232, 494);
            this.gettingStartedNavBarControl.TabIndex = 2;
            this.gettingStartedNavBarControl.View = new DevExpress.XtraNavBar.ViewInfo.ExplorerBarViewInfoRegistrator();
            // 
            // gettingToKnowBrariVanNavBarGroup
            // 
            this.gettingToKnowBrariVanNavBarGroup.Caption = "Getting to know BrariVan!";
            this.gettingToKnowBrariVanNavBarGroup.Expanded = true;
            this.gettingToKnowBrariVanNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.gettingToKnowBrariVanNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.evaluationGuideAndKeyFeaturesNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.attendABrariVanWebinarNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.askAQuestionNavBarItem)});
            this.gettingToKnowBrariVanNavBarGroup.Name = "gettingToKnowBrariVanNavBarGroup";
            // 
            // evaluationGuideAndKeyFeaturesNavBarItem
            // 
            this.evaluationGuideAndKeyFeaturesNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.evaluationGuideAndKeyFeaturesNavBarItem.AccessibleDescription = "Undefined";
            this.evaluationGuideAndKeyFeaturesNavBarItem.AccessibleName = "Undefined";
            this.evaluationGuideAndKeyFeaturesNavBarItem.Caption = "Evaluation Guide";
            this.evaluationGuideAndKeyFeaturesNavBarItem.Name = "evaluationGuideAndKeyFeaturesNavBarItem";
            this.evaluationGuideAndKeyFeaturesNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.evaluationGuideNavBarItem_LinkClicked);
            // 
            // attendABrariVanWebinarNavBarItem
            // 
            this.attendABrariVanWebinarNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.attendABrariVanWebinarNavBarItem.AccessibleDescription = "Undefined";
            this.attendABrariVanWebinarNavBarItem.AccessibleName = "Undefined";
            this.attendABrariVanWebinarNavBarItem.Caption = "Attend a BrariVan! Webinar";
            this.attendABrariVanWebinarNavBarItem.Name = "attendABrariVanWebinarNavBarItem";
            this.attendABrariVanWebinarNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.attendABrariVanWebinarNavBarItem_LinkClicked);
            // 
            // askAQuestionNavBarItem
            // 
            this.askAQuestionNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.askAQuestionNavBarItem.AccessibleDescription = "Undefined";
            this.askAQuestionNavBarItem.AccessibleName = "Undefined";
            this.askAQuestionNavBarItem.Caption = "Ask a Question";
            this.askAQuestionNavBarItem.Name = "askAQuestionNavBarItem";
            this.askAQuestionNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.askAQuestionNavBarItem_LinkClicked);
            // 
            // learningCenterNavBarGroup
            // 
            this.learningCenterNavBarGroup.AccessibleDefaultActionDescription = "Undefined";
            this.learningCenterNavBarGroup.AccessibleDescription = "Undefined";
            this.learningCenterNavBarGroup.AccessibleName = "Undefined";
            this.learningCenterNavBarGroup.Caption = "Learning Center";
            this.learningCenterNavBarGroup.Expanded = true;
            this.learningCenterNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.learningCenterNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.adminGuideNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.whatsNewNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.availableTrainingNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.mySupportCenterNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.otherSoftwareSolutionsNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._attendABrariVanSoftwareWebinarNavBarItem)});
            this.learningCenterNavBarGroup.Name = "learningCenterNavBarGroup";
            // 
            // adminGuideNavBarItem
            // 
            this.adminGuideNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.adminGuideNavBarItem.AccessibleDescription = "Undefined";
            this.adminGuideNavBarItem.AccessibleName = "Undefined";
            this.adminGuideNavBarItem.CanDrag = false;
            this.adminGuideNavBarItem.Caption = "Admin Guide";
            this.adminGuideNavBarItem.Name = "adminGuideNavBarItem";
            this.adminGuideNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.adminGuideNavBarItem_LinkClicked);
            // 
            // whatsNewNavBarItem
            // 
            this.whatsNewNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.whatsNewNavBarItem.AccessibleDescription = "Undefined";
            this.whatsNewNavBarItem.AccessibleName = "Undefined";
            this.whatsNewNavBarItem.CanDrag = false;
            this.whatsNewNavBarItem.Caption = "What\'s New";
            this.whatsNewNavBarItem.Name = "whatsNewNavBarItem";
            this.whatsNewNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.whatsNewNavBarItem_LinkClicked);
            // 
            // availableTrainingNavBarItem
            // 
            this.availableTrainingNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.availableTrainingNavBarItem.AccessibleDescription = "Undefined";
            this.availableTrainingNavBarItem.AccessibleName = "Undefined";
            this.availableTrainingNavBarItem.CanDrag = false;
            this.availableTrainingNavBarItem.Caption = "Available Training";
            this.availableTrainingNavBarItem.Name = "availableTrainingNavBarItem";
            this.availableTrainingNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.availableTrainingNavBarItem_LinkClicked);
            // 
            // mySupportCenterNavBarItem
            // 
            this.mySupportCenterNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.mySupportCenterNavBarItem.AccessibleDescription = "Undefined";
            this.mySupportCenterNavBarItem.AccessibleName = "Undefined";
            this.mySupportCenterNavBarItem.CanDrag = false;
            this.mySupportCenterNavBarItem.Caption = "My Support Center";
            this.mySupportCenterNavBarItem.Name = "mySupportCenterNavBarItem";
            this.mySupportCenterNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.mySupportCenterNavBarItem_LinkClicked);
            // 
            // otherSoftwareSolutionsNavBarItem
            // 
            this.otherSoftwareSolutionsNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.otherSoftwareSolutionsNavBarItem.AccessibleDescription = "Undefined";
            this.otherSoftwareSolutionsNavBarItem.AccessibleName = "Undefined";
            this.otherSoftwareSolutionsNavBarItem.CanDrag = false;
            this.otherSoftwareSolutionsNavBarItem.Caption = "Other BrariVan Software Solutions";
            this.otherSoftwareSolutionsNavBarItem.Name = "otherSoftwareSolutionsNavBarItem";
            this.otherSoftwareSolutionsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.otherSoftwareSolutionsNavBarItem_LinkClicked);
            // 
            // _attendABrariVanSoftwareWebinarNavBarItem
            // 
            this._attendABrariVanSoftwareWebinarNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this._attendABrariVanSoftwareWebinarNavBarItem.AccessibleDescription = "Undefined";
            this._attendABrariVanSoftwareWebinarNavBarItem.AccessibleName = "Undefined";
            this._attendABrariVanSoftwareWebinarNavBarItem.CanDrag = false;
            this._attendABrariVanSoftwareWebinarNavBarItem.Caption = "Attend a BrariVan Software Webinar";
            this._attendABrariVanSoftwareWebinarNavBarItem.Name = "attendABrariVanSoftwareWebinarNavBarItem";
            this._attendABrariVanSoftwareWebinarNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.attendAWebinarNavBarItem_LinkClicked);
            // 
            // quickStartNavBarGroup
            // 
            this.quickStartNavBarGroup.AccessibleDefaultActionDescription = "Undefined";
            this.quickStartNavBarGroup.AccessibleDescription = "Undefined";
            this.quickStartNavBarGroup.AccessibleName = "Undefined";
            this.quickStartNavBarGroup.Caption = "Quick Start";
            this.quickStartNavBarGroup.Expanded = true;
            this.quickStartNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.quickStartNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.configurationWizardNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.administratorConsoleNavBarItem)});
            this.quickStartNavBarGroup.Name = "quickStartNavBarGroup";
            // 
            // configurationWizardNavBarItem
            // 
            this.configurationWizardNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.configurationWizardNavBarItem.AccessibleDescription = "Undefined";
            this.configurationWizardNavBarItem.AccessibleName = "Undefined";
            this.configurationWizardNavBarItem.Caption = "Configuration Wizard";
            this.configurationWizardNavBarItem.Name = "configurationWizardNavBarItem";
            this.configurationWizardNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.configurationWizardNavBarItem_LinkClicked);
            // 
            // administratorConsoleNavBarItem
            // 
            this.administratorConsoleNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.administratorConsoleNavBarItem.AccessibleDescription = "Undefined";
            this.administratorConsoleNavBarItem.AccessibleName = "Undefined";
            this.administratorConsoleNavBarItem.Caption = "Administrator Console";
            this.administratorConsoleNavBarItem.Name = "administratorConsoleNavBarItem";
            this.administratorConsoleNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.administratorConsoleNavBarItem_LinkClicked);
            // 
            // setupTechnicianClientNavBarGroup
            // 
            this.setupTechnicianClientNavBarGroup.AccessibleDefaultActionDescription = "Undefined";
            this.setupTechnicianClientNavBarGroup.AccessibleDescription = "Undefined";
            this.setupTechnicianClientNavBarGroup.AccessibleName = "Undefined";
            this.setupTechnicianClientNavBarGroup.Caption = "Setup Technician Client";
            this.setupTechnicianClientNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.setupTechnicianClientNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.distributeTechnicianClientNavBarItem)});
            this.setupTechnicianClientNavBarGroup.Name = "setupTechnicianClientNavBarGroup";
            // 
            // distributeTechnicianClientNavBarItem
            // 
            this.distributeTechnicianClientNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.distributeTechnicianClientNavBarItem.AccessibleDescription = "Undefined";
            this.distributeTechnicianClientNavBarItem.AccessibleName = "Undefined";
            this.distributeTechnicianClientNavBarItem.Caption = "Distribute Technician Client";
            this.distributeTechnicianClientNavBarItem.Name = "distributeTechnicianClientNavBarItem";
            this.distributeTechnicianClientNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.distributeTechnicianClientNavBarItem_LinkClicked);
            // 
            // setupUsersAndTechniciansNavBarGroup
            // 
            this.setupUsersAndTechniciansNavBarGroup.AccessibleDefaultActionDescription = "Undefined";
            this.setupUsersAndTechniciansNavBarGroup.AccessibleDescription = "Undefined";
            this.setupUsersAndTechniciansNavBarGroup.AccessibleName = "Undefined";
            this.setupUsersAndTechniciansNavBarGroup.Caption = "Setup Users & Technicians";
            this.setupUsersAndTechniciansNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.setupUsersAndTechniciansNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.configureDirectoryImporterNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.configureUsersNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.configureTechniciansNavBarItem)});
            this.setupUsersAndTechniciansNavBarGroup.Name = "setupUsersAndTechniciansNavBarGroup";
            // 
            // configureDirectoryImporterNavBarItem
            // 
            this.configureDirectoryImporterNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.configureDirectoryImporterNavBarItem.AccessibleDescription = "Undefined";
            this.configureDirectoryImporterNavBarItem.AccessibleName = "Undefined";
            this.configureDirectoryImporterNavBarItem.Caption = "Configure Directory Importer";
            this.configureDirectoryImporterNavBarItem.Name = "configureDirectoryImporterNavBarItem";
            this.configureDirectoryImporterNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.configureDirectoryImporterNavBarItem_LinkClicked);
            // 
            // configureUsersNavBarItem
            // 
            this.configureUsersNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.configureUsersNavBarItem.AccessibleDescription = "Undefined";
            this.configureUsersNavBarItem.AccessibleName = "Undefined";
            this.configureUsersNavBarItem.Caption = "Configure Users";
            this.configureUsersNavBarItem.Name = "configureUsersNavBarItem";
            this.configureUsersNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.configureUsersNavBarItem_LinkClicked);
            // 
            // configureTechniciansNavBarItem
            // 
            this.configureTechniciansNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.configureTechniciansNavBarItem.AccessibleDescription = "Undefined";
            this.configureTechniciansNavBarItem.AccessibleName = "Undefined";
            this.configureTechniciansNavBarItem.Caption = "Configure Technicians";
            this.configureTechniciansNavBarItem.Name = "configureTechniciansNavBarItem";
            this.configureTechniciansNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.configureTechniciansNavBarItem_LinkClicked);
            // 
            // setupInventoryNavBarGroup
            // 
            this.setupInventoryNavBarGroup.AccessibleDefaultActionDescription = "Undefined";
            this.setupInventoryNavBarGroup.AccessibleDescription = "Undefined";
            this.setupInventoryNavBarGroup.AccessibleName = "Undefined";
            this.setupInventoryNavBarGroup.Caption = "Setup Inventory";
            this.setupInventoryNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.setupInventoryNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.configureAssetDiscoveryNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.configureAuditingNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.configureMergeNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.addLocationsNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.addDepartmentsNavBarItem)});
            this.setupInventoryNavBarGroup.Name = "setupInventoryNavBarGroup";
            // 
            // configureAssetDiscoveryNavBarItem
            // 
            this.configureAssetDiscoveryNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.configureAssetDiscoveryNavBarItem.AccessibleDescription = "Undefined";
            this.configureAssetDiscoveryNavBarItem.AccessibleName = "Undefined";
            this.configureAssetDiscoveryNavBarItem.Caption = "Configure Asset Discovery";
            this.configureAssetDiscoveryNavBarItem.Name = "configureAssetDiscoveryNavBarItem";
            this.configureAssetDiscoveryNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.configureAssetDiscoveryNavBarItem_LinkClicked);
            // 
            // configureAuditingNavBarItem
            // 
            this.configureAuditingNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.configureAuditingNavBarItem.AccessibleDescription = "Undefined";
            this.configureAuditingNavBarItem.AccessibleName = "Undefined";
            this.configureAuditingNavBarItem.Caption = "Configure Auditing";
            this.configureAuditingNavBarItem.Name = "configureAuditingNavBarItem";
            this.configureAuditingNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.configureAuditingNavBarItem_LinkClicked);
            // 
            // configureMergeNavBarItem
            // 
            this.configureMergeNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.configureMergeNavBarItem.AccessibleDescription = "Undefined";
            this.configureMergeNavBarItem.AccessibleName = "Undefined";
            this.configureMergeNavBarItem.Caption = "Configure Merge";
            this.configureMergeNavBarItem.Name = "configureMergeNavBarItem";
            this.configureMergeNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.configureMergeNavBarItem_LinkClicked);
            // 
            // addLocationsNavBarItem
            // 
            this.addLocationsNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.addLocationsNavBarItem.AccessibleDescription = "Undefined";
            this.addLocationsNavBarItem.AccessibleName = "Undefined";
            this.addLocationsNavBarItem.Caption = "Add Locations";
            this.addLocationsNavBarItem.Name = "addLocationsNavBarItem";
            this.addLocationsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.addLocationsNavBarItem_LinkClicked);
            // 
            // addDepartmentsNavBarItem
            // 
            this.addDepartmentsNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.addDepartmentsNavBarItem.AccessibleDescription = "Undefined";
            this.addDepartmentsNavBarItem.AccessibleName = "Undefined";
            this.addDepartmentsNavBarItem.Caption = "Add Departments";
            this.addDepartmentsNavBarItem.Name = "addDepartmentsNavBarItem";
            this.addDepartmentsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.addDepartmentsNavBarItem_LinkClicked);
            // 
            // setupHelpDeskNavBarGroup
            // 
            this.setupHelpDeskNavBarGroup.AccessibleDefaultActionDescription = "Undefined";
            this.setupHelpDeskNavBarGroup.AccessibleDescription = "Undefined";
            this.setupHelpDeskNavBarGroup.AccessibleName = "Undefined";
            this.setupHelpDeskNavBarGroup.Caption = "Setup Help Desk";
            this.setupHelpDeskNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.setupHelpDeskNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.configureBusinessHoursNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.addWorkOrderPrioritiesNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.addWorkOrderTypesNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.addWorkOrderTemplatesNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.addNotificationAndEscalationPoliciesNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.configureEmailMonitorNavBarItem)});
            this.setupHelpDeskNavBarGroup.Name = "setupHelpDeskNavBarGroup";
            // 
            // configureBusinessHoursNavBarItem
            // 
            this.configureBusinessHoursNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.configureBusinessHoursNavBarItem.AccessibleDescription = "Undefined";
            this.configureBusinessHoursNavBarItem.AccessibleName = "Undefined";
            this.configureBusinessHoursNavBarItem.Caption = "Configure Business Hours";
            this.configureBusinessHoursNavBarItem.Name = "configureBusinessHoursNavBarItem";
            this.configureBusinessHoursNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.configureBusinessHoursNavBarItem_LinkClicked);
            // 
            // addWorkOrderPrioritiesNavBarItem
            // 
            this.addWorkOrderPrioritiesNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.addWorkOrderPrioritiesNavBarItem.AccessibleDescription = "Undefined";
            this.addWorkOrderPrioritiesNavBarItem.AccessibleName = "Undefined";
            this.addWorkOrderPrioritiesNavBarItem.Caption = "Add Work Order Priorities";
            this.addWorkOrderPrioritiesNavBarItem.Name = "addWorkOrderPrioritiesNavBarItem";
            this.addWorkOrderPrioritiesNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.addWorkOrderPrioritiesNavBarItem_LinkClicked);
            // 
            // addWorkOrderTypesNavBarItem
            // 
            this.addWorkOrderTypesNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.addWorkOrderTypesNavBarItem.AccessibleDescription = "Undefined";
            this.addWorkOrderTypesNavBarItem.AccessibleName = "Undefined";
            this.addWorkOrderTypesNavBarItem.Caption = "Add Work Order Types";
            this.addWorkOrderTypesNavBarItem.Name = "addWorkOrderTypesNavBarItem";
            this.addWorkOrderTypesNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.addWorkOrderTypesNavBarItem_LinkClicked);
            // 
            // addWorkOrderTemplatesNavBarItem
            // 
            this.addWorkOrderTemplatesNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.addWorkOrderTemplatesNavBarItem.AccessibleDescription = "Undefined";
            this.addWorkOrderTemplatesNavBarItem.AccessibleName = "Undefined";
            this.addWorkOrderTemplatesNavBarItem.Caption = "Add Work Order Templates";
            this.addWorkOrderTemplatesNavBarItem.Name = "addWorkOrderTemplatesNavBarItem";
            this.addWorkOrderTemplatesNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.addWorkOrderTemplatesNavBarItem_LinkClicked);
            // 
            // addNotificationAndEscalationPoliciesNavBarItem
            // 
            this.addNotificationAndEscalationPoliciesNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.addNotificationAndEscalationPoliciesNavBarItem.AccessibleDescription = "Undefined";
            this.addNotificationAndEscalationPoliciesNavBarItem.AccessibleName = "Undefined";
            this.addNotificationAndEscalationPoliciesNavBarItem.Caption = "Add Notification & Escalation Policies";
            this.addNotificationAndEscalationPoliciesNavBarItem.Name = "addNotificationAndEscalationPoliciesNavBarItem";
            this.addNotificationAndEscalationPoliciesNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.addNotificationAndEscalationPoliciesNavBarItem_LinkClicked);
            // 
            // configureEmailMonitorNavBarItem
            // 
            this.configureEmailMonitorNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.configureEmailMonitorNavBarItem.AccessibleDescription = "Undefined";
            this.configureEmailMonitorNavBarItem.AccessibleName = "Undefined";
            this.configureEmailMonitorNavBarItem.Caption = "Configure Email Monitor";
            this.configureEmailMonitorNavBarItem.Name = "configureEmailMonitorNavBarItem";
            this.configureEmailMonitorNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.configureEmailMonitorNavBarItem_LinkClicked);
            // 
            // setupPurchasingNavBarGroup
            // 
            this.setupPurchasingNavBarGroup.AccessibleDefaultActionDescription = "Undefined";
            this.setupPurchasingNavBarGroup.AccessibleDescription = "Undefined";
            this.setupPurchasingNavBarGroup.AccessibleName = "Undefined";
            this.setupPurchasingNavBarGroup.Caption = "Setup Purchasing";
            this.setupPurchasingNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.setupPurchasingNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.addShipToBillToAddressesNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.addVendorInformationNavBarItem)});
            this.setupPurchasingNavBarGroup.Name = "setupPurchasingNavBarGroup";
            // 
            // addShipToBillToAddressesNavBarItem
            // 
            this.addShipToBillToAddressesNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.addShipToBillToAddressesNavBarItem.AccessibleDescription = "Undefined";
            this.addShipToBillToAddressesNavBarItem.AccessibleName = "Undefined";
            this.addShipToBillToAddressesNavBarItem.Caption = "Add Ship-To/Bill-To Addresses";
            this.addShipToBillToAddressesNavBarItem.Name = "addShipToBillToAddressesNavBarItem";
            this.addShipToBillToAddressesNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.addShipToBillToAddressesNavBarItem_LinkClicked);
            // 
            // addVendorInformationNavBarItem
            // 
            this.addVendorInformationNavBarItem.AccessibleDefaultActionDescription = "Undefined";
            this.addVendorInformationNavBarItem.AccessibleDescription = "Undefined";
            this.addVendorInformationNavBarItem.AccessibleName = "Undefined";
            this.addVendorInformationNavBarItem.Caption = "Add Vendor Information";
            this.addVendorInformationNavBarItem.Name = "addVendorInformationNavBarItem";
            this.addVendorInformationNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.addVendorInformationNavBarItem_LinkClicked);
            // 
            // brarivanLogoPictureBox
            // 
            this.brarivanLogoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.brarivanLogoPictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.brarivanLogoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.brarivanLogoPictureBox.Image = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.GettingStartedBrarivanLogo;
            this.brarivanLogoPictureBox.Location = new System.Drawing.Point(161, 0);
            this.brarivanLogoPictureBox.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.brarivanLogoPictureBox.Name = "brarivanLogoPictureBox";
            this.brarivanLogoPictureBox.Size = new System.Drawing.Size(75, 75);
            this.brarivanLogoPictureBox.TabIndex = 0;
            this.brarivanLogoPictureBox.TabStop = false;
            this.brarivanLogoPictureBox.Click += new System.EventHandler(this.brarivanLogoPictureBox_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.closingCommentLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.dontShowNextTimeCheckBox, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gettingStartedNavBarControl, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(232, 687);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.descriptionLabel);
            this.flowLayoutPanel1.Controls.Add(this.brarivanLogoPictureBox);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(226, 75);
            this.flowLayoutPanel1.TabIndex = 5;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // GettingStarted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(237, 707);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.FormMetadataId = 3762;
            metadataLeaf1.ComponentName = "closingCommentLabel";
            metadataLeaf1.Id = 3764;
            metadataLeaf1.ThisComponent = this.closingCommentLabel;
            metadataLeaf2.ComponentName = "dontShowNextTimeCheckBox";
            metadataLeaf2.Id = 3765;
            metadataLeaf2.ThisComponent = this.dontShowNextTimeCheckBox;
            metadataLeaf3.ComponentName = "descriptionLabel";
            metadataLeaf3.Id = 3763;
            metadataLeaf3.ThisComponent = this.descriptionLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.Name = GettingStarted.Identifier;
            this.Padding = new System.Windows.Forms.Padding(0, 10, 5, 10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Getting Started";
            ((System.ComponentModel.ISupportInitialize)(this.gettingStartedNavBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarivanLogoPictureBox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
