/*
 * Builds the rows for the departments tab of the security policy editor. GridCollection asks the
 * administration service for every department and turns each department name into a securable data
 * item of the Department field. Each item is paired with the permission the current role holds for
 * it, or with the base view's default when the role has none. Each row uses the wrapper's default
 * full control, so its text reads Full Control once Delete, Edit and ReadOnly are all present.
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
    /// Grid View for displaying Departments per SecurityPolicy.
    /// </summary>
    public class SecurityPolicyGridViewDepartments : SecurityPolicyGridViewBase
    {
        #region Constructor

        public SecurityPolicyGridViewDepartments(BrariVanForm parentForm)
            : base(parentForm)
        {
        }

        #endregion

        #region Public interface

        /// <summary>
        /// Returns the entire collection for all the departments in the data base.
        /// </summary>
        protected override SecurableDataPermissionDictionaryGridList GridCollection()
        {
            //Get the department names and create the list.
            //
            var gridList = new SecurableDataPermissionDictionaryGridList();

            DepartmentInfoCollection collection = AdministrationAddIn.Instance.
                AdministrationModule.Service.GetAllDepartmentInfos(TDE.Credentials);

            SecurableDataPermission defaultPermission;
            SecurableData secureData;
            SecurableDataPermissionsGridWrapper gridObject;
            foreach (DepartmentInfo department in collection)
            {
                // Taken anew for each department; the securable data below is built with this
                // default before the role is consulted.
                defaultPermission = GetDefaultPermission();

                //We use the department name as the secured value.
                //
                secureData = new SecurableData(SecureDataField.Department, department.Name, defaultPermission)
                    { LocalizedName = department.Name };

                // The role's stored permission replaces the default only when the role already has
                // an entry for this department.
                if (SecurityRole.HasPermission(secureData) == true)
                {
                    defaultPermission = SecurityRole.DataPermissions[secureData];
                }


                gridObject = new SecurableDataPermissionsGridWrapper(secureData, defaultPermission);
                gridList.Add(gridObject);
            }

            return gridList;
        }

        #endregion
    }
}
