/*
 * Builds the rows for the locations tab of the security policy editor. GridCollection asks the
 * administration service for every location and turns each location name into a securable data
 * item of the Site field. Each item is paired with the permission the current role holds for it,
 * or with the base view's default when the role has none. Rows appear in the order the service
 * collection enumerates them.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using BrariVan.Core.Security;
using BrariVan.Core.Localization;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Repository;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Grid View for displaying Locations per SecurityPolicy.
    /// </summary>
    public class SecurityPolicyGridViewLocations : SecurityPolicyGridViewBase
    {
        #region Constructor

        public SecurityPolicyGridViewLocations(BrariVanForm parentForm)
            : base(parentForm)
        {
        }

        #endregion

        #region Public interface

        /// <summary>
        /// Returns the entire collection for all the locations in the data base.
        /// </summary>
        protected override SecurableDataPermissionDictionaryGridList GridCollection()
        {
            //Get the location names and create the list.
            //
            var gridList = new SecurableDataPermissionDictionaryGridList();

            LocationInfoCollection collection = AdministrationAddIn.Instance.
                AdministrationModule.Service.GetAllLocationInfos(TDE.Credentials);

            SecurableDataPermission defaultPermission;
            SecurableData secureData;
            SecurableDataPermissionsGridWrapper gridObject;
            foreach (LocationInfo userLoc in collection)
            {
                // Taken anew for each location, before the role is looked up.
                defaultPermission = GetDefaultPermission();

                //We use the location name as the secured value.
                //
                secureData = new SecurableData(SecureDataField.Site, userLoc.Name, defaultPermission)
                    { LocalizedName = userLoc.Name };

                // A location without an entry in the role keeps the default permission.
                if (SecurityRole.HasPermission(secureData) == true)
                {
                    defaultPermission = SecurityRole.DataPermissions[secureData];
                }


                // The two-argument constructor gives the row a full control of Delete, Edit and
                // ReadOnly for its display text.
                gridObject = new SecurableDataPermissionsGridWrapper(secureData, defaultPermission);
                gridList.Add(gridObject);
            }

            return gridList;
        }

        #endregion
    }
}
