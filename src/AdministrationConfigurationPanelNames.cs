/*
 * Lists the string names of the administration configuration panels as public constants, so code
 * that registers, finds or opens a panel by name shares one value. As with any const, each value
 * is compiled into the assemblies that reference it, so a change needs those rebuilt. Each value
 * is currently distinct, so a name picks out exactly one panel; a duplicate would make two fields
 * indistinguishable by string. Most values equal their field names, and the exceptions are noted
 * below.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public static class AdministrationConfigurationPanelNames
    {
        /// <summary>
        /// The five names containing Root come first; no later entry contains Root.
        /// </summary>
        public const string AdministrationConfigurationRootPanel = "AdministrationConfigurationRootPanel";
        public const string BaseDataRootConfigurationPanel = "BaseDataRootConfigurationPanel";
        public const string CoreServicesRootConfigurationPanel = "CoreServicesRootConfigurationPanel";
        public const string MetaDataRootConfigurationPanel = "MetaDataRootConfigurationPanel";
        public const string ModuleRootConfigurationPanel = "ModuleRootConfigurationPanel";
        public const string AutoLogDataPanel = "AutoLogDataPanel";
        /// <summary>
        /// The base data panel names follow one pattern, an entity name followed by
        /// BaseDataConfigurationPanel, running through vendor and the eight user lookups below.
        /// </summary>
        public const string DepartmentBaseDataConfigurationPanel = "DepartmentBaseDataConfigurationPanel";
        public const string DepartmentNumberBaseDataConfigurationPanel = "DepartmentNumberBaseDataConfigurationPanel";
        public const string LocationBaseDataConfigurationPanel = "LocationBaseDataConfigurationPanel";
        public const string PolicyBaseDataConfigurationPanel = "PolicyBaseDataConfigurationPanel";
        public const string NetworkBaseDataConfigurationPanel = "NetworkBaseDataConfigurationPanel";
        public const string StaffBaseDataConfigurationPanel = "StaffBaseDataConfigurationPanel";
        public const string UserBaseDataConfigurationPanel = "UserBaseDataConfigurationPanel";
        public const string VendorBaseDataConfigurationPanel = "VendorBaseDataConfigurationPanel";
        /// <summary>
        /// One panel name per user lookup slot, matching the eight NewUserLookup and OpenUserLookup
        /// command names.
        /// </summary>
        public const string UserLookup1BaseDataConfigurationPanel = "UserLookup1BaseDataConfigurationPanel";
        public const string UserLookup2BaseDataConfigurationPanel = "UserLookup2BaseDataConfigurationPanel";
        public const string UserLookup3BaseDataConfigurationPanel = "UserLookup3BaseDataConfigurationPanel";
        public const string UserLookup4BaseDataConfigurationPanel = "UserLookup4BaseDataConfigurationPanel";
        public const string UserLookup5BaseDataConfigurationPanel = "UserLookup5BaseDataConfigurationPanel";
        public const string UserLookup6BaseDataConfigurationPanel = "UserLookup6BaseDataConfigurationPanel";
        public const string UserLookup7BaseDataConfigurationPanel = "UserLookup7BaseDataConfigurationPanel";
        public const string UserLookup8BaseDataConfigurationPanel = "UserLookup8BaseDataConfigurationPanel";
        /// <summary>
        /// The value is shorter than the field name, so anything matching on the string must use
        /// SelfServiceConfig.
        /// </summary>
        public const string SelfServiceConfigurationPanel = "SelfServiceConfig";
        /// <summary>
        /// Landing panel names exist for administration, email, directory import, license
        /// allocation and system health; each ends in LandingPanel or LandingConfigurationPanel.
        /// </summary>
        public const string AdministrationLandingConfigurationPanel = "AdministrationLandingConfigurationPanel";
        public const string EmailConfigurationLandingPanel = "EmailConfigurationLandingPanel";
        public const string DefaultLanguageConfigurationPanel = "DefaultLanguageConfigurationPanel";
        /// <summary>
        /// This name writes EMail with a capital M while the neighbouring email names write Email,
        /// so a case-sensitive comparison treats the two spellings as different text.
        /// </summary>
        public const string EMailSettingsConfigurationPanel = "EMailSettingsConfigurationPanel";
        public const string AdvancedEmailSettingsConfigurationPanel = "AdvancedEmailSettingsConfigurationPanel";
        public const string GeneralEmailSettingsConfigurationPanel = "GeneralEmailSettingsConfigurationPanel";
        public const string ServerEmailSettingsConfigurationPanel = "ServerEmailSettingsConfigurationPanel";
        public const string CheckForUpdatesConfigurationPanel = "CheckForUpdatesConfigurationPanel";
        public const string UserSynchConfigurationPanel = "UserSynchConfigurationPanel";
        public const string SupportCenterConfigurationPanel = "SupportCenterConfigurationPanel";
        public const string DataMigrationConfigurationPanel = "DataMigrationConfigurationPanel";
        public const string AuditSettingsMacConfigurationPanel = "AuditSettingsMacConfigurationPanel";
        public const string WorkOrderNotificationTemplatesConfigurationPanel = "WorkOrderNotificationTemplatesConfigurationPanel";
        public const string AdminBaseDataPanel = "AdminBaseDataPanel";
        public const string SmtpConfigurationPanel = "SmtpConfigurationPanel";
        public const string ChangeDBPasswordConfigurationPanel = "ChangeDBPasswordConfigurationPanel";
        /// <summary>
        /// Here too the value drops the Panel suffix, so string comparisons must use
        /// ClickOnceInstallation.
        /// </summary>
        public const string ClickOnceInstallationPanel = "ClickOnceInstallation";
        public const string RemoteControlConfigurationPanel = "RemoteControlConfigurationPanel";
        public const string EmailNotificationsConfigurationPanel = "EmailNotificationsConfigurationPanel";
        public const string DirectoryImporterLandingPanel = "DirectoryImporterLandingPanel";
        public const string LicenseAllocationLandingPanel = "LicenseAllocationLandingPanel";
        public const string DirectoryImportSchedulePanel = "DirectoryImportSchedulePanel";
        public const string FieldMappingPanel = "FieldMappingPanel";
        public const string LocationConfigurationPanel = "LocationConfigurationPanel";
        public const string DirectoryImportLogPanel = "DirectoryImportLogPanel";
        public const string ImportSelectionLicensePanel = "ImportSelectionLicensePanel";
        public const string UserLicensePanel = "UserLicensePanel";
        public const string TechnicianLicensePanel = "TechnicianLicensePanel";
        /// <summary>
        /// The four SystemHealth names share a prefix: one landing panel plus three for items, work
        /// order generation and an automated schedule.
        /// </summary>
        public const string SystemHealthMonitorLandingPanel = "SystemHealthMonitorLandingPanel";
        public const string SystemHealthItemsPanel = "SystemHealthItemsPanel";
        public const string SystemHealthMonitorWorkOrderGenerationPanel = "SystemHealthMonitorWorkOrderGenerationPanel";
        public const string SystemHealthMonitorAutomatedSchedulePanel = "SystemHealthMonitorAutomatedSchedulePanel";
        public const string OperatingHoursConfigurationPanel = "OperatingHoursConfigurationPanel";
    }
}
