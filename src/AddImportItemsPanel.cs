/*
 * Runs a wizard page holding two item-selection panels, one for technicians and one for users,
 * both given the same directory location instance. That location and its configuration load lazily
 * on first access. A local location with no address takes the status value named by
 * DomainNameValue from the directory importer monitor service. Moving to the next page or
 * finishing the wizard saves: default field mappings are filled in when either field list is
 * empty, then the configuration is persisted. The handlers wired in InitializeComponent supply
 * license-type text and wrap each selected item in a technician- or user-specific import item.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.ServiceManagement;
using BrariVan.Application.Framework.AOM;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Common;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class AddImportItemsPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        const int PanelHelpContextId = 9510;

        private DirectoryLocation _directoryLocation;
        DirectoryLocationConfiguration _locationConfiguration;

        /// <summary>
        /// Cached after the first read. If the service lookup returns null, Location stays empty
        /// and is not retried, because the field is already set.
        /// </summary>
        DirectoryLocation DirectoryLocation
        {
            get
            {
                if (_directoryLocation == null)
                {
                    _directoryLocation = LocationConfiguration.FirstDirectoryLocation;
                    if ( _directoryLocation.DirectoryType == DirectoryType.Local &&
                         ValueUtility.IsEmptyOrNullString(_directoryLocation.Location))
                    {
                        _directoryLocation.Location = GetServiceStatusVariable(
                            DirectoryImporterConstants.DomainNameValue);
                    }
                }

                return _directoryLocation;
            }
        }

        /// <summary>
        /// Returns null in three cases: an empty name, no status value with that name and a
        /// non-empty value, or a logged exception raised while querying or scanning.
        /// </summary>
        static string GetServiceStatusVariable(string variableName)
        {
            if (!string.IsNullOrEmpty(variableName))
            {
                using (ServiceManagement mgmt = ServiceManagementFactory.GetInstance(TDE.Credentials))
                {
                    try
                    {
                        StatusValueCollection values = mgmt.GetServiceStatusValues(
                            ServicesNames.DirectoryImporterMonitor);

                        foreach (StatusValue value in values)
                        {
                            // The first matching entry with a non-empty value wins. A same-named
                            // entry with an empty value is skipped, so a later duplicate can still
                            // supply the value.
                            if (variableName.Equals(value.Name) &&
                                !ValueUtility.IsEmptyOrNullString(value.Value))
                            {
                                return value.Value;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Could not retrieve value for server variable '{0}'.", variableName);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Loaded once from a new configuration manager, and then shared by DirectoryLocation and
        /// Save.
        /// </summary>
        DirectoryLocationConfiguration LocationConfiguration
        {
            get
            {
                if ( _locationConfiguration == null)
                {
                    DirectoryImporterConfigurationManager locationConfigManager = 
                        new DirectoryImporterConfigurationManager();
                    _locationConfiguration = locationConfigManager.LocationConfiguration;
                }

                return _locationConfiguration;
            }
        }

        #region Constructors

        public AddImportItemsPanel()
        {
            InitializeComponent();

            _helpContextId = PanelHelpContextId;

            // Both panels get the one cached instance, so selections made in either panel end up
            // in the configuration that Save writes.
            userSelectionPanel.DirectoryLocation = DirectoryLocation;
            techSelectionPanel.DirectoryLocation = DirectoryLocation;
        }

        #endregion        

        /// <summary>
        /// Used to save the configuration settings defined in the controls.
        /// </summary>
        public void Save()
        {
            PopulateFieldMappings();
            // The field is not null here, because the constructor's DirectoryLocation access
            // already loaded it through LocationConfiguration.
            this._locationConfiguration.Save(true);
        }

        private void PopulateFieldMappings()
        {
            // If even one list is empty, both are replaced by the parsed defaults. A populated
            // user list is overwritten when only the technician list is empty. If parsing fails,
            // nothing changes.
            if (DirectoryLocation.UserFields.Count <= 0 ||
                DirectoryLocation.TechnicianFields.Count <= 0)
            {
                MappingDataBuilder builder = new MappingDataBuilder();
                ImportFieldCollection userImportFields;
                ImportFieldCollection techImportFields;

                if (builder.ParseDefaultConfiguration(DirectoryLocation,
                    out userImportFields, out techImportFields))
                {
                    DirectoryLocation.UserFields = userImportFields;
                    DirectoryLocation.TechnicianFields = techImportFields;
                }
            }
        }


        /// <summary>
        /// Implements the configuration panel interface by defining the action to take if cancel 
        /// is clicked.
        /// </summary>
        public void Cancel()
        {
        }

        public override void NextPage(object sender, CancelEventArgs e)
        {
            // Saving comes before the base call, so an exception from Save stops the page change.
            Save();
            base.NextPage(sender, e);
        }

        public override void FinishWizard(object sender, CancelEventArgs e)
        {
            Save();
            base.FinishWizard(sender, e);
        }

        /// <summary>
        /// Returns the control name, which InitializeComponent sets to "AddImportItemsPanel".
        /// </summary>
        string IConfigurationPanel.Name
        {
            get
            {
                return base.Name;
            }
        }

        #region Display Conversion methods
        /// <summary>
        /// Only Normal and Retirement map to text. Any other value, such as Console, gives null.
        /// </summary>
        private string OnGetUserLicenseTypeString(int licenseAllocationType)
        {
            switch ((LicenseAllocationType)licenseAllocationType)
            {
                case LicenseAllocationType.Normal:
                    return AdministrationModule.GetMetaString(DirectoryGroupDialog.AllocateSelfServiceLicenseMetadataId);
                case LicenseAllocationType.Retirement:
                    return AdministrationModule.GetMetaString(DirectoryGroupDialog.SkipUserLicenseAllocationMetadataId);
            }

            return null;
        }

        /// <summary>
        /// Only Console, ReadOnly and Retirement map to text. Normal, for example, gives null here.
        /// </summary>
        private string OnGetTechLicenseTypeString(int licenseAllocationType)
        {
            switch ((LicenseAllocationType)licenseAllocationType)
            {
                case LicenseAllocationType.Console:
                    return AdministrationModule.GetMetaString(DirectoryGroupDialog.AllocateConcurrentLicenseMetadataId);
                case LicenseAllocationType.ReadOnly:
                    return AdministrationModule.GetMetaString(DirectoryGroupDialog.AllocateNamedLicenseMetadataId);
                case LicenseAllocationType.Retirement:
                    return AdministrationModule.GetMetaString(DirectoryGroupDialog.SkipTechLicenseAllocationMetadataId);
            }

            return null;
        }

        /// <summary>
        /// Called through the technician panel's BuildItem event to wrap a generic item as a
        /// technician item.
        /// </summary>
        private ImportItem OnBuildTechItem(ImportItem item)
        {
            return new TechnicianImportItem(item);
        }

        /// <summary>
        /// The user panel's counterpart, producing a user item.
        /// </summary>
        private ImportItem OnBuildUserItem(ImportItem item)
        {
            return new UserImportItem(item);
        }
        #endregion
    }
}
