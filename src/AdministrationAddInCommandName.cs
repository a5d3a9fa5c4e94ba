/*
 * Holds the string names of the administration add-in's commands as public constants, so code that
 * raises a command and code that handles it can share one value instead of repeating the text.
 * Because they are const, each value is copied into every assembly that uses it at compile time,
 * so changing one means rebuilding those callers too. Most values equal their field names; the few
 * that differ are noted where they occur.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public static class AdministrationAddInCommandName
    {
        /// <summary>
        /// The five GetXFromDataRow names cover department, location, user, technician and network
        /// only; vendor, department number and the other entity kinds have no matching entry here.
        /// </summary>
        public const string GetDepartmentFromDataRow = "GetDepartmentFromDataRow";
        public const string GetLocationFromDataRow = "GetLocationFromDataRow";
        public const string GetUserFromDataRow = "GetUserFromDataRow";
        public const string GetTechnicianFromDataRow = "GetTechnicianFromDataRow";
        public const string GetNetworkFromDataRow = "GetNetworkFromDataRow";
        public const string NewDepartment = "NewDepartment";
        public const string NewDepartmentNumber = "NewDepartmentNumber";
        public const string NewLocation = "NewLocation";
        public const string NewNetwork = "NewNetwork";
        public const string NewTechnician = "NewTechnician";
        public const string NewUser = "NewUser";
        /// <summary>
        /// This value and the other DeleteXCommand entries end in Command, unlike the New and Open
        /// names, so callers must use the constant rather than building the text from an entity
        /// name.
        /// </summary>
        public const string DeleteUserCommand = "DeleteUserCommand";
        public const string DeleteSecurityPolicyCommand = "DeleteSecurityPolicyCommand";
        public const string NewVendor = "NewVendor";
        public const string OpenDepartment = "OpenDepartment";
        public const string OpenDepartmentNumber = "OpenDepartmentNumber";
        public const string OpenLocation = "OpenLocation";
        public const string OpenNetwork = "OpenNetwork";
        public const string OpenTechnician = "OpenTechnician";
        public const string OpenUser = "OpenUser";
        public const string OpenVendor = "OpenVendor";
        public const string OpenUserCourseHistory = "OpenUserCourseHistory";
        public const string SearchDepartments = "SearchDepartments";
        public const string SearchLocations = "SearchLocations";
        public const string SearchUsers = "SearchUsers";
        public const string SearchTechnicians = "SearchTechnicians";
        public const string DisplayAdministrationConsole = "DisplayAdministrationConsole";
        public const string DisplayConfigurationWizard = "DisplayConfigurationWizard";
        public const string DisplayGettingStarted = "DisplayGettingStarted";
        /// <summary>
        /// The field name says Launch but the value says Display, here and on the next line, so any
        /// lookup by string must use the Display text.
        /// </summary>
        public const string LaunchSupportCenter = "DisplaySupportCenter";
        public const string LaunchSupportWizard = "DisplaySupportWizard";
        /// <summary>
        /// Eight numbered user lookup slots, each with a New name here and an Open name below; the
        /// configuration panel names hold a matching panel for each slot.
        /// </summary>
        public const string NewUserLookup1 = "NewUserLookup1";
        public const string NewUserLookup2 = "NewUserLookup2";
        public const string NewUserLookup3 = "NewUserLookup3";
        public const string NewUserLookup4 = "NewUserLookup4";
        public const string NewUserLookup5 = "NewUserLookup5";
        public const string NewUserLookup6 = "NewUserLookup6";
        public const string NewUserLookup7 = "NewUserLookup7";
        public const string NewUserLookup8 = "NewUserLookup8";
        public const string OpenUserLookup1 = "OpenUserLookup1";
        public const string OpenUserLookup2 = "OpenUserLookup2";
        public const string OpenUserLookup3 = "OpenUserLookup3";
        public const string OpenUserLookup4 = "OpenUserLookup4";
        public const string OpenUserLookup5 = "OpenUserLookup5";
        public const string OpenUserLookup6 = "OpenUserLookup6";
        public const string OpenUserLookup7 = "OpenUserLookup7";
        public const string OpenUserLookup8 = "OpenUserLookup8";
        public const string OpenSecurityRole = "OpenSecurityRole";
        public const string NewSecurityRole = "NewSecurityRole";
        public const string NewPolicy = "NewPolicy";
        public const string OpenPolicy = "OpenPolicy";
        public const string BaseDataGridNew = "BaseDataGridNew";
        public const string BaseDataGridOpen = "BaseDataGridOpen";
        public const string BaseDataGridDelete = "BaseDataGridDelete";
        public const string RunUserSync = "RunUserSync";
        public const string DeleteDepartmentCommand = "DeleteDepartmentCommand";
        public const string DeleteLocationCommand = "DeleteLocationCommand";
        public const string DisplayUserPreferences = "DisplayUserPreferences";
        public const string InsertWorkOrderNotificationField = "InsertWorkOrderNotificationField";
        public const string ExportReportAsMailAttachment = "ExportReportAsMailAttachment";
        /// <summary>
        /// The value is spelled differently from the field name, so string matches must use this
        /// exact value rather than the field name's text.
        /// </summary>
        public const string OpenNotificationTemplate = "OpenNofiticationTemplate";
        public const string PurgeSystemLogMessages = "PurgeSystemLogMessages";
        public const string ChangeTechnicianLicenseType = "ChangeTechnicianLicenseType";
        public const string ChangeUserSelfServiceLicense = "ChangeUserSelfServiceLicense";
    }
}
