/*
 * Builds the rows for the assigned technicians tab. Every technician from the administration
 * service becomes a securable data item of the Name field, keyed by the technician's name. Each
 * item is paired with the role's stored permission, or with the default when the role has none.
 */
using System.Linq;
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
    /// Grid View for displaying responsible per SecurityPolicy.
    /// </summary>
    public class SecurityPolicyGridViewResponsible : SecurityPolicyGridViewBase
    {
        #region Constructor

        public SecurityPolicyGridViewResponsible(BrariVanForm parentForm)
            : base(parentForm)
        {
        }

        #endregion

        #region Public interface

        /// <summary>
        /// Returns the entire collection for all the users in the data base.
        /// </summary>
        protected override SecurableDataPermissionDictionaryGridList GridCollection()
        {
            TechnicianInfoCollection technicians = AdministrationAddIn.Instance.
                AdministrationModule.Service.GetAllTechnicianInfos(TDE.Credentials);

            // Read once and shared by every row, unlike the department and location views, which
            // call it for each item.
            var defaultPermission = GetDefaultPermission();
            // Select is deferred, so this lambda and its SecurityRole lookups run only when the
            // list constructor below enumerates the sequence.
            var wrapperList = technicians.Select(tech =>
            {
                SecurableData secureData = new SecurableData(SecureDataField.Name, tech.Name, defaultPermission)
                    { LocalizedName = tech.Name };

                SecurableDataPermission permission = SecurityRole.HasPermission(secureData) ?
                    SecurityRole.DataPermissions[secureData] : defaultPermission;

                return new SecurableDataPermissionsGridWrapper(secureData, permission);
            });
            
            // The sequence is enumerated once here, so the rows reflect the role as it stands at
            // this call.
            return new SecurableDataPermissionDictionaryGridList(wrapperList);
        }
        #endregion
    }
}
