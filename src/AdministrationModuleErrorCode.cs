/*
 * Defines a fixed catalogue of error codes for the administration add-in. Each code is a static
 * read-only instance of a sealed ErrorCode subtype and carries a "Module.Administration.NNN"
 * string, with its fallback text in the DefaultErrorMessage attribute just above it. The
 * constructor is private and the class sealed, so the fields declared here are the only instances
 * that can exist, and callers choose a code by naming a field. Nothing is reassigned after type
 * initialization, so the fields share no mutable state. Some messages hold numbered placeholders
 * that must be filled when the text is formatted.
 */
using System;

using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The type works like an enumeration that carries more data than a number. A new code is added
    /// by declaring another static readonly field here, never by deriving a class or constructing
    /// an instance elsewhere. Each field gets its identifier from the literal passed to the
    /// constructor and its fallback text from the attribute directly above it, so both must
    /// describe the same failure.
    /// </summary>
    public sealed class AdministrationModuleErrorCode : ErrorCode
    {
        /// <summary>
        /// The string goes straight to the ErrorCode base constructor. Because only the static
        /// initializers in this class can call this constructor, every instance's code string is
        /// one of the literals written in this file, and no caller can create an instance with any
        /// other text.
        /// </summary>
        private AdministrationModuleErrorCode(String code) : base(code) { } // Private, no inherit

        /// <summary>
        /// Every entry after this one follows the same shape: an attribute with the fallback
        /// message, then a field whose code is "Module.Administration." followed by a three-digit,
        /// zero-padded number, here 001. Padding keeps codes such as 007 and 112 the same length,
        /// so they sort in numeric order when compared as strings.
        /// </summary>
        [DefaultErrorMessage("Error Searching for Department")]
        public static readonly AdministrationModuleErrorCode SearchDepartments = new AdministrationModuleErrorCode("Module.Administration.001");

        /// <summary>
        /// A readonly field of reference type cannot be reassigned, so OpenUser and every other
        /// name keeps pointing at the one instance built by its initializer for as long as the type
        /// is loaded. Code that stores or passes one of these fields always holds that single
        /// object.
        /// </summary>
        [DefaultErrorMessage("Error Editing User")]
        public static readonly AdministrationModuleErrorCode OpenUser = new AdministrationModuleErrorCode("Module.Administration.002");

        /// <summary>
        /// Static field initializers run in the order they appear when the type is initialized. No
        /// initializer here reads another field, so moving entries around has no effect on the
        /// values each field ends up with.
        /// </summary>
        [DefaultErrorMessage("Error Creating Department Number")]
        public static readonly AdministrationModuleErrorCode NewDepartmentNumber = new AdministrationModuleErrorCode("Module.Administration.003");

        [DefaultErrorMessage("Error Searching for User")]
        public static readonly AdministrationModuleErrorCode SearchUsers = new AdministrationModuleErrorCode("Module.Administration.004");

        [DefaultErrorMessage("Error Searching for Locations")]
        public static readonly AdministrationModuleErrorCode SearchLocations = new AdministrationModuleErrorCode("Module.Administration.005");

        [DefaultErrorMessage("Error Searching for Locations")]
        public static readonly AdministrationModuleErrorCode ShowAboutBox = new AdministrationModuleErrorCode("Module.Administration.006");

        [DefaultErrorMessage("Error Searching for Locations")]
        public static readonly AdministrationModuleErrorCode GetDepartmentFromDataRow = new AdministrationModuleErrorCode("Module.Administration.007");

        [DefaultErrorMessage("Error Editing Department")]
        public static readonly AdministrationModuleErrorCode OpenDepartment = new AdministrationModuleErrorCode("Module.Administration.008");

        [DefaultErrorMessage("Error Editing Location")]
        public static readonly AdministrationModuleErrorCode OpenLocation = new AdministrationModuleErrorCode("Module.Administration.009");

        [DefaultErrorMessage("Error creating user")]
        public static readonly AdministrationModuleErrorCode NewUser = new AdministrationModuleErrorCode("Module.Administration.010");

        [DefaultErrorMessage("Error getting location from data row")]
        public static readonly AdministrationModuleErrorCode GetLocationFromDataRow = new AdministrationModuleErrorCode("Module.Administration.011");

        [DefaultErrorMessage("Error creating vendor")]
        public static readonly AdministrationModuleErrorCode NewVendor = new AdministrationModuleErrorCode("Module.Administration.012");

        [DefaultErrorMessage("Error creating technician")]
        public static readonly AdministrationModuleErrorCode NewTechnician = new AdministrationModuleErrorCode("Module.Administration.013");

        [DefaultErrorMessage("Error editing department number")]
        public static readonly AdministrationModuleErrorCode OpenDepartmentNumber = new AdministrationModuleErrorCode("Module.Administration.014");

        [DefaultErrorMessage("Error getting user from data row")]
        public static readonly AdministrationModuleErrorCode GetUserFromDataRow = new AdministrationModuleErrorCode("Module.Administration.015");

        [DefaultErrorMessage("Error editing vendor")]
        public static readonly AdministrationModuleErrorCode OpenVendor = new AdministrationModuleErrorCode("Module.Administration.016");

        [DefaultErrorMessage("Error creating location")]
        public static readonly AdministrationModuleErrorCode NewLocation = new AdministrationModuleErrorCode("Module.Administration.017");

        [DefaultErrorMessage("Error creating department")]
        public static readonly AdministrationModuleErrorCode NewDepartment = new AdministrationModuleErrorCode("Module.Administration.018");

        [DefaultErrorMessage("Error editing Technician")]
        public static readonly AdministrationModuleErrorCode OpenTechnician = new AdministrationModuleErrorCode("Module.Administration.019");

        /// <summary>
        /// Save and close codes for a dialog are paired on consecutive numbers: Location uses 020
        /// and 021, Network 022 and 023, and DepartmentNumber 024 and 025. A caller can then report
        /// which of the two steps failed for the same dialog.
        /// </summary>
        [DefaultErrorMessage("Error saving Location dialog")]
        public static readonly AdministrationModuleErrorCode SaveLocation = new AdministrationModuleErrorCode("Module.Administration.020");

        [DefaultErrorMessage("Error closing Location dialog")]
        public static readonly AdministrationModuleErrorCode CloseLocation = new AdministrationModuleErrorCode("Module.Administration.021");

        [DefaultErrorMessage("Error saving Network dialog")]
        public static readonly AdministrationModuleErrorCode SaveNetwork = new AdministrationModuleErrorCode("Module.Administration.022");

        [DefaultErrorMessage("Error closing Network dialog")]
        public static readonly AdministrationModuleErrorCode CloseNetwork = new AdministrationModuleErrorCode("Module.Administration.023");

        [DefaultErrorMessage("Error saving DepartmentNumber dialog")]
        public static readonly AdministrationModuleErrorCode SaveDepartmentNumber = new AdministrationModuleErrorCode("Module.Administration.024");

        [DefaultErrorMessage("Error closing DepartmentNumber dialog")]
        public static readonly AdministrationModuleErrorCode CloseDepartmentNumber = new AdministrationModuleErrorCode("Module.Administration.025");

        /// <summary>
        /// The message has one composite-format placeholder, so the caller that formats it must
        /// supply exactly one value. For example, the value "access denied" turns the text into
        /// "Administration console error loading settings: access denied". If no value is supplied,
        /// the braces stay in the text as written.
        /// </summary>
        [DefaultErrorMessage("Administration console error loading settings: {0}")]
        public static readonly AdministrationModuleErrorCode LoadSettingsError = new AdministrationModuleErrorCode("Module.Administration.026");

        /// <summary>
        /// This entry has the same one-placeholder shape as LoadSettingsError but uses its own
        /// code, 027. Load and save failures stay distinct even when the value filled into {0} is
        /// the same.
        /// </summary>
        [DefaultErrorMessage("Administration console error saving settings: {0}")]
        public static readonly AdministrationModuleErrorCode SaveSettingsError = new AdministrationModuleErrorCode("Module.Administration.027");

        [DefaultErrorMessage("Help initialization error")]
        public static readonly AdministrationModuleErrorCode HelpInitializationError = new AdministrationModuleErrorCode("Module.Administration.028");

        [DefaultErrorMessage("Error Accessing Legacy Network Share Path")]
        public static readonly AdministrationModuleErrorCode UnableToLocateSharePath = new AdministrationModuleErrorCode("Module.Administration.029");

        [DefaultErrorMessage("Help configuration error.")]
        public static readonly AdministrationModuleErrorCode HelpConfigurationError = new AdministrationModuleErrorCode("Module.Administration.030");

        /// <summary>
        /// This is the only message in the catalogue with two placeholders. By the wording, index 0
        /// takes the address that was tried and index 1 takes the status code, so a call with the
        /// values "help-host" and 404 ends the text with "help-host. Status code: 404". Passing the
        /// arguments in the opposite order would put each value in the other's position.
        /// </summary>
        [DefaultErrorMessage("Unable to connect to help system using URL: {0}. Status code: {1}")]
        public static readonly AdministrationModuleErrorCode HelpConnectionError = new AdministrationModuleErrorCode("Module.Administration.031");

        [DefaultErrorMessage("Error loading configuration panel: {0}")]
        public static readonly AdministrationModuleErrorCode ConfigurationPanelLoadError = new AdministrationModuleErrorCode("Module.Administration.032");

        /// <summary>
        /// NewUserLookup1 to NewUserLookup6 have identical message text. Only the field name and
        /// the code string (033 to 038) tell them apart. The matching OpenUserLookup entries sit
        /// exactly six codes higher: NewUserLookup1 is 033 and OpenUserLookup1 is 039, and
        /// NewUserLookup6 is 038 and OpenUserLookup6 is 044.
        /// </summary>
        [DefaultErrorMessage("Error creating user lookup")]
        public static readonly AdministrationModuleErrorCode NewUserLookup1 = new AdministrationModuleErrorCode("Module.Administration.033");

        [DefaultErrorMessage("Error creating user lookup")]
        public static readonly AdministrationModuleErrorCode NewUserLookup2 = new AdministrationModuleErrorCode("Module.Administration.034");

        [DefaultErrorMessage("Error creating user lookup")]
        public static readonly AdministrationModuleErrorCode NewUserLookup3 = new AdministrationModuleErrorCode("Module.Administration.035");

        [DefaultErrorMessage("Error creating user lookup")]
        public static readonly AdministrationModuleErrorCode NewUserLookup4 = new AdministrationModuleErrorCode("Module.Administration.036");

        [DefaultErrorMessage("Error creating user lookup")]
        public static readonly AdministrationModuleErrorCode NewUserLookup5 = new AdministrationModuleErrorCode("Module.Administration.037");

        [DefaultErrorMessage("Error creating user lookup")]
        public static readonly AdministrationModuleErrorCode NewUserLookup6 = new AdministrationModuleErrorCode("Module.Administration.038");

        /// <summary>
        /// These six entries mirror the creation lookups. Their shared message means a log line can
        /// be traced to one lookup only through the code string, 039 to 044 in this block.
        /// </summary>
        [DefaultErrorMessage("Error opening user lookup")]
        public static readonly AdministrationModuleErrorCode OpenUserLookup1 = new AdministrationModuleErrorCode("Module.Administration.039");

        [DefaultErrorMessage("Error opening user lookup")]
        public static readonly AdministrationModuleErrorCode OpenUserLookup2 = new AdministrationModuleErrorCode("Module.Administration.040");

        [DefaultErrorMessage("Error opening user lookup")]
        public static readonly AdministrationModuleErrorCode OpenUserLookup3 = new AdministrationModuleErrorCode("Module.Administration.041");

        [DefaultErrorMessage("Error opening user lookup")]
        public static readonly AdministrationModuleErrorCode OpenUserLookup4 = new AdministrationModuleErrorCode("Module.Administration.042");

        [DefaultErrorMessage("Error opening user lookup")]
        public static readonly AdministrationModuleErrorCode OpenUserLookup5 = new AdministrationModuleErrorCode("Module.Administration.043");

        [DefaultErrorMessage("Error opening user lookup")]
        public static readonly AdministrationModuleErrorCode OpenUserLookup6 = new AdministrationModuleErrorCode("Module.Administration.044");

        [DefaultErrorMessage("Error saving department")]
        public static readonly AdministrationModuleErrorCode SaveDepartment = new AdministrationModuleErrorCode("Module.Administration.045");

        [DefaultErrorMessage("Error opening department")]
        public static readonly AdministrationModuleErrorCode CloseDepartment = new AdministrationModuleErrorCode("Module.Administration.046");

        [DefaultErrorMessage("Error Launching Support Center")]
        public static readonly AdministrationModuleErrorCode LaunchSupportCenter = new AdministrationModuleErrorCode("Module.Administration.047");

        [DefaultErrorMessage("Error Editing Network")]
        public static readonly AdministrationModuleErrorCode OpenNetwork = new AdministrationModuleErrorCode("Module.Administration.048");

        [DefaultErrorMessage("Error Accessing SupportCenter.exe")]
        public static readonly AdministrationModuleErrorCode UnableToLocateSupportCenterExecutable = new AdministrationModuleErrorCode("Module.Administration.049");

        [DefaultErrorMessage("Error creating network")]
        public static readonly AdministrationModuleErrorCode NewNetwork = new AdministrationModuleErrorCode("Module.Administration.050");

        [DefaultErrorMessage("Error Closing Technician Dialog")]
        public static readonly AdministrationModuleErrorCode CloseTechnicianDialog = new AdministrationModuleErrorCode("Module.Administration.051");

        [DefaultErrorMessage("Error Saving Technician Dialog")]
        public static readonly AdministrationModuleErrorCode SaveTechnicianDialog = new AdministrationModuleErrorCode("Module.Administration.052");

        [DefaultErrorMessage("Error Loading User Graphic")]
        public static readonly AdministrationModuleErrorCode LoadUserGraphic = new AdministrationModuleErrorCode("Module.Administration.053");

        /// <summary>
        /// Lookups 7 and 8 continue the numbered family but live in a separate block of codes, 054
        /// to 057. Here the offset between New and Open is two, not six: NewUserLookup7 is 054 and
        /// OpenUserLookup7 is 056. No fixed offset maps every New lookup to its Open partner.
        /// </summary>
        [DefaultErrorMessage("Error creating user lookup")]
        public static readonly AdministrationModuleErrorCode NewUserLookup7 = new AdministrationModuleErrorCode("Module.Administration.054");

        [DefaultErrorMessage("Error creating user lookup")]
        public static readonly AdministrationModuleErrorCode NewUserLookup8 = new AdministrationModuleErrorCode("Module.Administration.055");

        [DefaultErrorMessage("Error opening user lookup")]
        public static readonly AdministrationModuleErrorCode OpenUserLookup7 = new AdministrationModuleErrorCode("Module.Administration.056");

        [DefaultErrorMessage("Error opening user lookup")]
        public static readonly AdministrationModuleErrorCode OpenUserLookup8 = new AdministrationModuleErrorCode("Module.Administration.057");

        [DefaultErrorMessage("Error searching for technician.")]
        public static readonly AdministrationModuleErrorCode SearchTechnicians = new AdministrationModuleErrorCode("Module.Administration.058");

        [DefaultErrorMessage("Error getting technician from data row.")]
        public static readonly AdministrationModuleErrorCode GetTechnicianFromDataRow = new AdministrationModuleErrorCode("Module.Administration.059");

        [DefaultErrorMessage("Error saving Location dialog")]
        public static readonly AdministrationModuleErrorCode SaveVendor = new AdministrationModuleErrorCode("Module.Administration.060");

        [DefaultErrorMessage("Error closing Location dialog")]
        public static readonly AdministrationModuleErrorCode CloseVendor = new AdministrationModuleErrorCode("Module.Administration.061");

        [DefaultErrorMessage("Error opening Policy command")]
        public static readonly AdministrationModuleErrorCode OpenSecurityRole = new AdministrationModuleErrorCode("Module.Administration.062");

        [DefaultErrorMessage("Error closing Policy command")]
        public static readonly AdministrationModuleErrorCode CloseSecurityRole = new AdministrationModuleErrorCode("Module.Administration.063");

        [DefaultErrorMessage("Error closing Policy command")]
        public static readonly AdministrationModuleErrorCode NewSecurityRole = new AdministrationModuleErrorCode("Module.Administration.064");

        [DefaultErrorMessage("Error opening Policy command")]
        public static readonly AdministrationModuleErrorCode OpenPolicy = new AdministrationModuleErrorCode("Module.Administration.065");

        [DefaultErrorMessage("Error closing Policy command")]
        public static readonly AdministrationModuleErrorCode NewPolicy = new AdministrationModuleErrorCode("Module.Administration.066");


        /// <summary>
        /// The numeric parts are not assigned in field order without breaks; for example, 066 is
        /// followed by 068 and 074 by 076. Counting the fields therefore does not give the next
        /// free number, and every literal in the class must be checked for uniqueness before a new
        /// code is added.
        /// </summary>
        [DefaultErrorMessage("Error Closing User Dialog")]
        public static readonly AdministrationModuleErrorCode CloseUserDialog = new AdministrationModuleErrorCode("Module.Administration.068");

        [DefaultErrorMessage("Error Saving User Dialog")]
        public static readonly AdministrationModuleErrorCode SaveUserDialog = new AdministrationModuleErrorCode("Module.Administration.069");

        [DefaultErrorMessage("Error creating new base data")]
        public static readonly AdministrationModuleErrorCode NewBaseData = new AdministrationModuleErrorCode("Module.Administration.070");

        [DefaultErrorMessage("Error editing base data")]
        public static readonly AdministrationModuleErrorCode EditBaseData = new AdministrationModuleErrorCode("Module.Administration.071");

        [DefaultErrorMessage("Error deleting base data")]
        public static readonly AdministrationModuleErrorCode DeleteBaseData = new AdministrationModuleErrorCode("Module.Administration.072");

        [DefaultErrorMessage("Error deleting department")]
        public static readonly AdministrationModuleErrorCode DeleteDepartment = new AdministrationModuleErrorCode("Module.Administration.073");

        [DefaultErrorMessage("Error getting Network from DataRow")]
        public static readonly AdministrationModuleErrorCode GetNetworkFromDataRow = new AdministrationModuleErrorCode("Module.Administration.074");

        [DefaultErrorMessage("Error locating DataMigration.dll")]
        public static readonly AdministrationModuleErrorCode UnableToLocateDataMigrationDLL = new AdministrationModuleErrorCode("Module.Administration.076");

        [DefaultErrorMessage("Error Deleting User")]
        public static readonly AdministrationModuleErrorCode DeleteUserCommand = new AdministrationModuleErrorCode("Module.Administration.077");

        [DefaultErrorMessage("Error Deleting User")]
        public static readonly AdministrationModuleErrorCode DisplayConfigurationWizard = new AdministrationModuleErrorCode("Module.Administration.078");

        [DefaultErrorMessage("Error Deleting User")]
        public static readonly AdministrationModuleErrorCode DisplayAdministrationConsole = new AdministrationModuleErrorCode("Module.Administration.079");

        [DefaultErrorMessage("Error locating DatabaseInstaller.exe")]
        public static readonly AdministrationModuleErrorCode UnableToLocateDatabaseInstallerEXE = new AdministrationModuleErrorCode("Module.Administration.080");

        [DefaultErrorMessage("Error running the Check For Updates command.")]
        public static readonly AdministrationModuleErrorCode RunCheckForUpdatesCommand = new AdministrationModuleErrorCode("Module.Administration.081");

        [DefaultErrorMessage("Error running User Sync.")]
        public static readonly AdministrationModuleErrorCode RunUserSyncCommand = new AdministrationModuleErrorCode("Module.Administration.082");

        [DefaultErrorMessage("Unable to find the User Sync executable.")]
        public static readonly AdministrationModuleErrorCode UnableToLocateUserSyncExecutable = new AdministrationModuleErrorCode("Module.Administration.083");

        [DefaultErrorMessage("Error deleting Policy/SecurityRole")]
        public static readonly AdministrationModuleErrorCode DeleteSecurityPolicyCommand = new AdministrationModuleErrorCode("Module.Administration.084");

        /// <summary>
        /// This entry takes one value for {0}, such as the text of a send failure. The related
        /// SendingClickOnceEmailUnknownError, code 099, has no placeholder, so it can be reported
        /// when no detail text is available to insert.
        /// </summary>
        [DefaultErrorMessage("Error sending e-mail: {0}")]
        public static readonly AdministrationModuleErrorCode SendingClickOnceEmailError = new AdministrationModuleErrorCode("Module.Administration.085");

        [DefaultErrorMessage("Administration Console panel failed to save.")]
        public static readonly AdministrationModuleErrorCode FailedToSaveAdministrationConsolePanel = new AdministrationModuleErrorCode("Module.Administration.086");

        [DefaultErrorMessage("An error occured while displaying the getting started window.")]
        public static readonly AdministrationModuleErrorCode DisplayGettingStarted = new AdministrationModuleErrorCode("Module.Administration.087");

        [DefaultErrorMessage("An unknown error occured while executing Post-Migration steps.")]
        public static readonly AdministrationModuleErrorCode UnknownPostBrariVanUpgradeError = new AdministrationModuleErrorCode("Module.Administration.088");

        /// <summary>
        /// {0} receives the directory that was searched. A value such as "D:\Server" would produce
        /// "No BrariVan! server directory found: D:\Server". The next entry has the same form but
        /// names a configuration file instead of a directory.
        /// </summary>
        [DefaultErrorMessage("No BrariVan! server directory found: {0}")]
        public static readonly AdministrationModuleErrorCode NoBrariVanServerDirectoryFound = new AdministrationModuleErrorCode("Module.Administration.089");

        /// <summary>
        /// The value inserted at {0} is the file that was looked for. Its code, 090, directly
        /// follows the server directory code, 089, so the two lookup failures stay distinguishable.
        /// </summary>
        [DefaultErrorMessage("No BrariVan! configuration file found: {0}")]
        public static readonly AdministrationModuleErrorCode NoBrariVanConfigurationFileFound = new AdministrationModuleErrorCode("Module.Administration.090");

        [DefaultErrorMessage("No BrariVan! Language Id found")]
        public static readonly AdministrationModuleErrorCode NoLanguageIdFoundToMigrate = new AdministrationModuleErrorCode("Module.Administration.091");

        [DefaultErrorMessage("An error occurred when migrating WorkOrder Template information")]
        public static readonly AdministrationModuleErrorCode WorkOrderTemplateMigrationError = new AdministrationModuleErrorCode("Module.Administration.092");
        
        [DefaultErrorMessage("Getting started configuration error. ")]
        public static readonly AdministrationModuleErrorCode GettingStartedInitialization = new AdministrationModuleErrorCode("Module.Administration.093");

        [DefaultErrorMessage("Error deleting department")]
        public static readonly AdministrationModuleErrorCode DeleteDepartmentCommand = new AdministrationModuleErrorCode("Module.Administration.094");

        [DefaultErrorMessage("Error deleting department")]
        public static readonly AdministrationModuleErrorCode DeleteLocationCommand = new AdministrationModuleErrorCode("Module.Administration.095");

        [DefaultErrorMessage("Error opening user dialog to its course history tab.")]
        public static readonly AdministrationModuleErrorCode OpenUserCourseHistory = new AdministrationModuleErrorCode("Module.Administration.096");

        [DefaultErrorMessage("Error opening user preferences dialog.")]
        public static readonly AdministrationModuleErrorCode DisplayUserPreferences = new AdministrationModuleErrorCode("Module.Administration.097");

        [DefaultErrorMessage("Error locating GridViewLoaderTool.exe")]
        public static readonly AdministrationModuleErrorCode UnableToLocateGridViewLoaderTool = new AdministrationModuleErrorCode("Module.Administration.098");

        /// <summary>
        /// There is no placeholder here, so the text is complete without arguments. Supplying a
        /// value would not change the message, because there is no index for it to fill.
        /// </summary>
        [DefaultErrorMessage("Unknown error sending e-mail")]
        public static readonly AdministrationModuleErrorCode SendingClickOnceEmailUnknownError = new AdministrationModuleErrorCode("Module.Administration.099");

        /// <summary>
        /// The code for a panel with validation errors, 103, is kept separate from
        /// FailedToSaveAdministrationConsolePanel, 086. A report can then tell a panel rejected by
        /// its checks from one whose save step failed.
        /// </summary>
        [DefaultErrorMessage("Administration Console panel has validation errors.")]
        public static readonly AdministrationModuleErrorCode AdministrationConsolePanelValidationError = new AdministrationModuleErrorCode("Module.Administration.103");

        [DefaultErrorMessage("InstallationFolder key value was not found.")]
        public static readonly AdministrationModuleErrorCode UnableToReadInstallationFolder = new AdministrationModuleErrorCode("Module.Administration.104");

        [DefaultErrorMessage("Error inserting work order notification field")]
        public static readonly AdministrationModuleErrorCode InsertWorkOrderNotificationField = new AdministrationModuleErrorCode("Module.Administration.105");

        [DefaultErrorMessage("Error exporting report")]
        public static readonly AdministrationModuleErrorCode ExportReportAsMailAttachment = new AdministrationModuleErrorCode("Module.Administration.106");

        [DefaultErrorMessage("Error opening notification template")]
        public static readonly AdministrationModuleErrorCode OpenNotificationTemplate = new AdministrationModuleErrorCode("Module.Administration.107");

        [DefaultErrorMessage("Error purging system event log")]
        public static readonly AdministrationModuleErrorCode PurgeSystemLogMessages = new AdministrationModuleErrorCode("Module.Administration.108");

        /// <summary>
        /// Technician and Self-Service license changes each have their own code, 109 and 110. A
        /// failure therefore identifies which license type could not be changed, even though the
        /// two messages are worded alike.
        /// </summary>
        [DefaultErrorMessage("Error changing license type")]
        public static readonly AdministrationModuleErrorCode UnableToChangeTechnicianLicenseType = new AdministrationModuleErrorCode("Module.Administration.109");

        [DefaultErrorMessage("Error changing Self-Service license")]
        public static readonly AdministrationModuleErrorCode UnableToChangeSelfServiceLicenseType = new AdministrationModuleErrorCode("Module.Administration.110");

        [DefaultErrorMessage("Error Launching Support Wizard")]
        public static readonly AdministrationModuleErrorCode LaunchSupportWizard = new AdministrationModuleErrorCode("Module.Administration.111");

        /// <summary>
        /// This is the highest code in the catalogue, 112, and its single placeholder takes the
        /// location where the executable was sought. Because no literal above 112 exists, 113 is
        /// the lowest number certain to be unused for the next field added here.
        /// </summary>
        [DefaultErrorMessage("Error locating SupportWizard.exe: {0}")]
        public static readonly AdministrationModuleErrorCode UnableToLocateSupportWizardExecutable = new AdministrationModuleErrorCode("Module.Administration.112");
    }
}
