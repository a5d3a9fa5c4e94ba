using BrariVan.Core.Security;
using BrariVan.Core.Localization;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// A wrapper to be used when accessing a generic SecurablePermission
    /// collection.
    /// </summary>
    public class SecurableDataPermissionsGridWrapper
    {
        #region public properties

        readonly int ListEntryFullControlMetadataID = 1713;
        readonly int ListEntryViewMetadataID = 1714;
        readonly int ListEntryEditMetadataID = 1715;
        readonly int ListEntryDeleteMetadataID = 1716;
        readonly int ListEntryNoneMetadataID = 1896;

        SecurableData _securableData;
        SecurableDataPermission _securablePermission;
        SecurableDataPermission _fullControl;

        #region public interface

        public SecurableDataPermissionsGridWrapper(SecurableData securableData, SecurableDataPermission securablePermission)
            : this(securableData, securablePermission, defaultFullControl) { }

        public SecurableDataPermissionsGridWrapper(SecurableData securableData, SecurableDataPermission securablePermission, SecurableDataPermission fullControl)
        {
            _securableData = securableData;
            _securablePermission = securablePermission;
            _fullControl = fullControl;
        }

        public SecurableDataPermission FullControl
        {
            get { return _fullControl; }
            set { _fullControl = value; }
        }

        public SecurableDataPermission SecurablePermission
        {
            get
            {
                // Any permission that includes Edit is reported with ManageSecurity added; the
                // stored value is left unchanged.
                if (CheckPermissions(_securablePermission, SecurableDataPermission.Edit))
                    return _securablePermission | SecurableDataPermission.ManageSecurity;

                return _securablePermission;
            }
            set { _securablePermission = value; }
        }

        /// <summary>
        /// The name of the secured item.
        /// </summary>
        public string SecurableItemName
        {
            get { return _securableData.LocalizedName; }
        }

        public SecurableData SecurableData
        {
            get { return _securableData; }
            set { _securableData = value; } 
        }

        /// <summary>
        /// Returns the list of Permission associated to this instance
        /// </summary>
        public string PermissionsList
        {
            get
            {
                // Built from the adjusted SecurablePermission, so Edit also implies ManageSecurity
                // when the text is chosen.
                return GetPermissionString(this.SecurablePermission);
            }
        }

        /// <summary>
        /// compares data to what permissions can be if they are exact 
        /// </summary>
        /// <param name="dataToCheck">this is what the user really is be permissions or permissable</param>
        /// <param name="permission">these are the permissions the user is to have. </param>
        /// <returns>are the permissions spot on to the permission checking</returns>
        bool CheckPermissions(SecurableDataPermission dataToCheck, SecurableDataPermission permission)
        {
            // None has no bits, so a mask test would always pass; it must match exactly.
            if (permission == SecurableDataPermission.None)
            {
                return (dataToCheck == permission);
            }
            // True when every bit of permission is set in dataToCheck, extra bits allowed.
            // Example: Delete|Edit checked against Edit is true.
            return ((dataToCheck & permission) == permission);
        }

        /// <summary>
        /// check full control against data permissions.
        /// First see if ManageSecurity is required, if so then clap check it.
        /// Then see if Delete is required, if so then clap check it.
        /// Then see if Edit is required, if so then clap check it.
        /// Then see if ReadOnly is required, if so then clap check it.
        /// The then if no control is needed return true.
        /// The order of checking matters!
        /// </summary>
        /// <param name="permission"></param>
        /// <returns></returns>
        bool TestFullControl(SecurableDataPermission permission)
        {
            // Only bits present in FullControl are tested; with a FullControl of None every
            // permission, even None, counts as full control.
            bool has = true;
            // With the default FullControl of Delete|Edit|ReadOnly, a permission needs all three
            // bits, and ManageSecurity is not required.
            if (CheckPermissions(FullControl, SecurableDataPermission.ManageSecurity))
                has &= CheckPermissions(permission, SecurableDataPermission.ManageSecurity);

            if (CheckPermissions(FullControl, SecurableDataPermission.Delete))
                has &= CheckPermissions(permission, SecurableDataPermission.Delete);

            if (CheckPermissions(FullControl, SecurableDataPermission.Edit))
                has &= CheckPermissions(permission, SecurableDataPermission.Edit);

            if (CheckPermissions(FullControl, SecurableDataPermission.ReadOnly))
                has &= CheckPermissions(permission, SecurableDataPermission.ReadOnly);

            //need the has to = true for,
            //case: full control is zero, and permission is set, so we would have
            //set has = true. So we should not reset to false.
            return has;
        }

        /// <summary>
        /// Check the permission against Full Control, if they match 
        /// then words 'Full Control'  are returned. Else check
        /// against the specific permissions.
        /// </summary>
        /// <param name="permission"></param>
        /// <returns>The word that is closest matching the permission</returns>
        string GetPermissionString(SecurableDataPermission permission)
        {
            //Check for Full control first as we only want to check once.
            //
            if (TestFullControl(permission))
                return AdministrationAddIn.Instance.Localizer[ListEntryFullControlMetadataID];

            else if (permission == SecurableDataPermission.None)
                return AdministrationAddIn.Instance.Localizer[ListEntryNoneMetadataID];

            else if (permission == SecurableDataPermission.ManageSecurity)
                return AdministrationAddIn.Instance.Localizer[ListEntryNoneMetadataID];

            else if (permission == SecurableDataPermission.ReadOnly)
                return AdministrationAddIn.Instance.Localizer[ListEntryViewMetadataID];

            else if (CheckPermissions(permission, SecurableDataPermission.Delete))
                return AdministrationAddIn.Instance.Localizer[ListEntryDeleteMetadataID];

            else if (CheckPermissions(permission, SecurableDataPermission.Edit))
                return AdministrationAddIn.Instance.Localizer[ListEntryEditMetadataID];

            //If none of the bits are set we default to None.
            //
            else
                return AdministrationAddIn.Instance.Localizer[ListEntryNoneMetadataID];
        }
        #endregion
        #endregion

        #region private data memebers

        /// <summary>
        /// Shared by every wrapper made without an explicit full-control value.
        /// </summary>
        static SecurableDataPermission defaultFullControl =
            SecurableDataPermission.Delete |
            SecurableDataPermission.Edit |
            SecurableDataPermission.ReadOnly;

        #endregion
    }
}
