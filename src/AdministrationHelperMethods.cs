using System.ComponentModel;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public static partial class AdministrationHelperMethods
	{
        #region Validations

        /// <summary>
        /// Asks the administration service whether another technician already uses the login. An
        /// entityId of 0 stands for an object with no ID of its own to exclude.
        /// </summary>
        static bool IsDuplicateTechnicianLogin(string technicianLoginName, int entityId)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.IsDuplicateTechnicianLogin(technicianLoginName, entityId);
        }

        /// <summary>
        /// Returns true when the login belongs to any user other than the one with entityId. An
        /// empty or null name never counts as a duplicate.
        /// </summary>
        static bool IsDuplicateUserLogin(string userName, int entityId)
        {
            if (ValueUtility.IsEmptyOrNullString(userName)) return false;

            UserCollection users;
            // A new session is opened with TDE.Credentials and closed in the finally block, so the
            // connection is released even when the lookup throws.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    users = AdministrationAddIn.Instance.AdministrationModule.Service.FindUsersByLogin(session, userName);
                }
            }
            finally { session.Close(); }

            bool result = false;
            // With no match the name is free. With exactly one match it is a duplicate only if
            // that user is not the entity being checked, so re-saving a user under its own login
            // passes. With two or more matches it is always a duplicate, because at most one of
            // them can be the entity itself.
            switch (users.Count)
            {
                case 0:
                    result = false;
                    break;
                case 1:
                    User user = users[0];
                    result = (entityId != user.Id);
                    break;
                default:
                    result = true;
                    break;
            }
            return result;
        }


        #endregion

        /// <summary>
        /// The id of the business object; 0 when there is none.
        /// </summary>
        static int GetIDOfBOMObject(IBOMObject bomObject)
        {
            return bomObject == null ? 0 : bomObject.Id;
        }

        /// <summary>
        /// Login names must be unique across users and technicians together. An empty name, or an
        /// object that is neither a User nor a Technician, returns false.
        /// </summary>
        public static bool IsDuplicateLoginName(string loginName, IBOMObject testObject)
        {
            if (ValueUtility.IsEmptyOrNullString(loginName)) return false;

            int entityId = GetIDOfBOMObject(testObject);

            // For a User, any technician holding the name is a conflict (ID 0 excludes nothing),
            // while among users the user's own record is excluded.
            if (testObject is User)
            {
                return IsDuplicateTechnicianLogin(loginName, 0) || IsDuplicateUserLogin(loginName, entityId);
            }
            // This mirrors the User case: the technician's own record is excluded among
            // technicians, and any user holding the name conflicts.
            if (testObject is Technician)
            {
                return IsDuplicateTechnicianLogin(loginName, entityId) || IsDuplicateUserLogin(loginName, 0);
            }
            return false;
        }

        #region Location/Department Helpers

        /// <summary>
        /// Internal utility function to initialize the LocationInfo Comboboxes correctly
        /// </summary>
        /// <param name="locationAndDepartmentHandler"></param>
        public static void BindLocationInfos(ILocationAndDepartmentHandler locationAndDepartmentHandler)
        {
            // The handler keeps the list the cache handed out (a copy of its own), so the sort
            // below applies to that list alone.
            locationAndDepartmentHandler.LocationInfoCollection = AdministrationAddIn.Instance.DataCache.LocationInfos;
            if (locationAndDepartmentHandler.LocationInfoCollection.SupportsSorting)
            {
                // Sorting uses the combo box's DisplayMember, so the list is ordered by the text
                // the user sees. DisplayMember must therefore be set before this call.
                locationAndDepartmentHandler.LocationInfoCollection.ApplySort(locationAndDepartmentHandler.LocationComboBox.DisplayMember, ListSortDirection.Ascending);
            }
            // The data source is assigned after sorting so the combo box first shows the items in
            // sorted order.
            locationAndDepartmentHandler.LocationComboBox.DataSource = locationAndDepartmentHandler.LocationInfoCollection;
        }

        /// <summary>
        /// Internal utility function to initialize the DepartmentInfo Comboboxes correctly
        /// </summary>
        /// <param name="locationAndDepartmentHandler"></param>
        public static void BindDepartmentInfos(ILocationAndDepartmentHandler locationAndDepartmentHandler)
        {
            // This follows the same pattern as BindLocationInfos: take the cached list, sort it
            // by the displayed member if it can be sorted, then bind it.
            locationAndDepartmentHandler.DepartmentInfoCollection = AdministrationAddIn.Instance.DataCache.DepartmentInfos;
            if (locationAndDepartmentHandler.DepartmentInfoCollection.SupportsSorting)
            {
                locationAndDepartmentHandler.DepartmentInfoCollection.ApplySort(locationAndDepartmentHandler.DepartmentComboBox.DisplayMember, ListSortDirection.Ascending);
            }
            locationAndDepartmentHandler.DepartmentComboBox.DataSource = locationAndDepartmentHandler.DepartmentInfoCollection;
        }

        /// <summary>
        /// Internal utility function to initialize the DepartmentNumberInfos Comboboxes correctly
        /// </summary>
        /// <param name="locationAndDepartmentHandler"></param>
        public static void BindDepartmentNumberInfos(ILocationAndDepartmentHandler locationAndDepartmentHandler)
        {
            // This follows the same pattern as BindLocationInfos, for department numbers.
            locationAndDepartmentHandler.DepartmentNumberInfoCollection = AdministrationAddIn.Instance.DataCache.DepartmentNumberInfos;
            if (locationAndDepartmentHandler.DepartmentNumberInfoCollection.SupportsSorting)
            {
                locationAndDepartmentHandler.DepartmentNumberInfoCollection.ApplySort(locationAndDepartmentHandler.DepartmentNumberComboBox.DisplayMember, ListSortDirection.Ascending);
            }
            locationAndDepartmentHandler.DepartmentNumberComboBox.DataSource = locationAndDepartmentHandler.DepartmentNumberInfoCollection;
        }

        /// <summary>
        /// Configures labeled comboboxes for administration addons added on the fly
        /// </summary>
        /// <param name="locationAndDepartmentHandler"></param>
        public static void SetUpDepartmentLocationComboBoxsForAddOnTheFly(ILocationAndDepartmentHandler locationAndDepartmentHandler)
        {
            // Each picker is optional on a handler, so a null combo box is skipped rather than
            // configured. The command keys must exist in the module's Commands, and the casts
            // throw if a command has another type.
            if (locationAndDepartmentHandler.DepartmentComboBox != null)
            {
                locationAndDepartmentHandler.DepartmentComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartment;
                locationAndDepartmentHandler.DepartmentComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartment"];
                locationAndDepartmentHandler.DepartmentComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartment"];
            }
            if (locationAndDepartmentHandler.DepartmentNumberComboBox != null)
            {
                locationAndDepartmentHandler.DepartmentNumberComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartmentNumber;
                locationAndDepartmentHandler.DepartmentNumberComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartmentNumber"];
                locationAndDepartmentHandler.DepartmentNumberComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartmentNumber"];
            }
            if (locationAndDepartmentHandler.LocationComboBox != null)
            {
                locationAndDepartmentHandler.LocationComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyLocation;
                locationAndDepartmentHandler.LocationComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewLocation"];
                locationAndDepartmentHandler.LocationComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenLocation"];
            }
        }

        /// <summary>
        /// Unlike the combo box setup there is no null check here, so userSearchControl must not be
        /// null.
        /// </summary>
        public static void SetUpUserSearchControlForAddOnTheFly(EntitySearchControl userSearchControl)
        {
            userSearchControl.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUser;
            userSearchControl.EntitySearchItem = AdministrationSearchItems.UserEntitySearchItem;
            userSearchControl.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenUser"];
        }

        public static void SetUpUserSearchLookUpControlForAddOnTheFly(EntitySearchLookUpEdit userSearchControl)
        {
            userSearchControl.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUser;
            userSearchControl.EntitySearchItem = AdministrationSearchItems.UserEntitySearchItem;
            userSearchControl.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenUser"];
        }

        /// <summary>
        /// Internal utility function to initialize the LocationInfo comboboxes correctly
        /// </summary>
        /// <param name="locationAndDepartmentLookUpHandler"></param>
        public static void BindLocationInfos(ILocationAndDepartmentLookUpHandler locationAndDepartmentLookUpHandler)
        {
            // Lookup edits are bound without sorting, unlike the combo box overloads.
            locationAndDepartmentLookUpHandler.LocationInfoCollection = AdministrationAddIn.Instance.DataCache.LocationInfos;
            locationAndDepartmentLookUpHandler.LocationLookUpEdit.DataSource = locationAndDepartmentLookUpHandler.LocationInfoCollection;
        }

        /// <summary>
        /// Internal utility function to initialize the DepartmentInfo comboboxes correctly
        /// </summary>
        /// <param name="locationAndDepartmentLookUpHandler"></param>
        public static void BindDepartmentInfos(ILocationAndDepartmentLookUpHandler locationAndDepartmentLookUpHandler)
        {
            locationAndDepartmentLookUpHandler.DepartmentInfoCollection = AdministrationAddIn.Instance.DataCache.DepartmentInfos;
            locationAndDepartmentLookUpHandler.DepartmentLookUpEdit.DataSource = locationAndDepartmentLookUpHandler.DepartmentInfoCollection;
        }

        /// <summary>
        /// Internal utility function to initialize the DepartmentNumberInfos comboboxes correctly
        /// </summary>
        /// <param name="locationAndDepartmentLookUpHandler"></param>
        public static void BindDepartmentNumberInfos(ILocationAndDepartmentLookUpHandler locationAndDepartmentLookUpHandler)
        {
            locationAndDepartmentLookUpHandler.DepartmentNumberInfoCollection = AdministrationAddIn.Instance.DataCache.DepartmentNumberInfos;
            locationAndDepartmentLookUpHandler.DepartmentNumberLookUpEdit.DataSource = locationAndDepartmentLookUpHandler.DepartmentNumberInfoCollection;
        }

        /// <summary>
        /// Configures labeled lookup edits for administration addons added on the fly
        /// </summary>
        /// <param name="handler"></param>
        public static void SetUpDepartmentLocationComboBoxsForAddOnTheFly(ILocationAndDepartmentLookUpHandler handler)
        {
            // This is the lookup-edit counterpart of the combo box overload. Null editors are
            // skipped in the same way.
            if (handler.LocationLookUpEdit != null)
            {
                handler.LocationLookUpEdit.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyLocation;
                handler.LocationLookUpEdit.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewLocation"];
                handler.LocationLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenLocation"];
            }
            if (handler.DepartmentLookUpEdit != null)
            {
                handler.DepartmentLookUpEdit.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartment;
                handler.DepartmentLookUpEdit.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartment"];
                handler.DepartmentLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartment"];
            }
            if (handler.DepartmentNumberLookUpEdit != null)
            {
                handler.DepartmentNumberLookUpEdit.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartmentNumber;
                handler.DepartmentNumberLookUpEdit.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartmentNumber"];
                handler.DepartmentNumberLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartmentNumber"];
            }
        }

        /// <summary>
        /// Fills only the values that are still null, so a location or department already chosen is
        /// never overwritten. The new value is first added to its list if absent, so the picker can
        /// display it. Setting a department also syncs the department number.
        /// </summary>
        public static void UpdateDepartmentAndLocation(LocationInfo newLocationInfo, DepartmentInfo newDepartmentInfo, ref LocationInfo currentLocation, ref DepartmentInfo currentDepartment, ref DepartmentNumberInfo currentDepartmentNumber, ILocationAndDepartmentHandler locationAndDepartmentHandler)
        {
            if (currentLocation == null)
            {
                ListUtility.EnsureValueIsInList(locationAndDepartmentHandler.LocationInfoCollection, newLocationInfo);
                currentLocation = newLocationInfo;
            }
            if (currentDepartment == null)
            {
                ListUtility.EnsureValueIsInList(locationAndDepartmentHandler.DepartmentInfoCollection, newDepartmentInfo);
                currentDepartment = newDepartmentInfo;
                UpdateDepartmentNumberAfterDepartmentChanged(currentDepartment, ref currentDepartmentNumber, locationAndDepartmentHandler);
            }
        }

        /// <summary>
        /// Keeps the department number in step with a newly chosen department. Both values are
        /// resolved to the instances held in the handler's collections, by department name and by
        /// number, so comparisons use the bound list items.
        /// </summary>
        public static void UpdateDepartmentNumberAfterDepartmentChanged(DepartmentInfo newDepartment, ref DepartmentNumberInfo currentDepartmentNumber, ILocationAndDepartmentHandler locationAndDepartmentHandler)
        {
            BrariVanLabeledComboBox departmentComboBox = locationAndDepartmentHandler.DepartmentComboBox;
            BrariVanLabeledComboBox departmentNumberComboBox = locationAndDepartmentHandler.DepartmentNumberComboBox;
            DepartmentInfo departmentInfoObjectFromComboBox = (newDepartment == null) ? null : locationAndDepartmentHandler.DepartmentInfoCollection.FindDepartmentInfoByName(newDepartment.Name);
            DepartmentNumberInfo departmentNumberInfoObjectFromComboBox = (currentDepartmentNumber == null) ? null : locationAndDepartmentHandler.DepartmentNumberInfoCollection.FindDepartmentNumberInfoByNumber(currentDepartmentNumber.Number);
            // A department missing from the list is treated like the null list item.
            if (departmentInfoObjectFromComboBox == null || departmentInfoObjectFromComboBox.Equals(departmentComboBox.NullListItem))
            {
                //selecting a different Department selected the null Department, set the DepartmentNumber to the null DepartmentNumber
                currentDepartmentNumber = departmentNumberComboBox.NullListItem as DepartmentNumberInfo;
                return;
            }

            // The service decides whether this department may fill the department number. If it
            // may not, the current number is left as it is.
            if (AdministrationAddIn.Instance.AdministrationModule.Service.CanDepartmentPopulateDepartmentNumber(departmentInfoObjectFromComboBox, departmentNumberInfoObjectFromComboBox))
            {
                departmentNumberComboBox.Text = departmentInfoObjectFromComboBox.Number;
                // The number is replaced only when none is set, the null item is set, or its value
                // differs from the department's number. A matching number is kept as it is.
                if ((departmentNumberInfoObjectFromComboBox == null || departmentNumberInfoObjectFromComboBox.Equals(departmentNumberComboBox.NullListItem)) || !(departmentNumberInfoObjectFromComboBox.Number.Equals(departmentInfoObjectFromComboBox.Number)))
                {
                    // The number is added to the list if absent and then looked up again, so
                    // currentDepartmentNumber refers to the instance held in the list, not the
                    // temporary object.
                    ListUtility.EnsureValueIsInList(locationAndDepartmentHandler.DepartmentNumberInfoCollection, new DepartmentNumberInfo(departmentInfoObjectFromComboBox.Number));
                    departmentNumberInfoObjectFromComboBox = locationAndDepartmentHandler.DepartmentNumberInfoCollection.FindDepartmentNumberInfoByNumber(departmentInfoObjectFromComboBox.Number);
                    currentDepartmentNumber = departmentNumberInfoObjectFromComboBox;
                }
            }
        }

        /// <summary>
        /// The reverse sync: a chosen department number may select the department that carries it.
        /// Choosing the null number item leaves the department unchanged.
        /// </summary>
        public static void UpdateDepartmentAfterDepartmentNumberChanged(ref DepartmentInfo currentDepartment, DepartmentNumberInfo newDepartmentNumber, ILocationAndDepartmentHandler locationAndDepartmentHandler)
        {
            BrariVanLabeledComboBox departmentNumberComboBox = locationAndDepartmentHandler.DepartmentNumberComboBox;
            BrariVanLabeledComboBox departmentComboBox = locationAndDepartmentHandler.DepartmentComboBox;
            DepartmentInfo departmentInfoObjectFromComboBox = (currentDepartment == null) ? null : locationAndDepartmentHandler.DepartmentInfoCollection.FindDepartmentInfoByName(currentDepartment.Name);
            DepartmentNumberInfo departmentNumberInfoObjectFromComboBox = ((newDepartmentNumber == null) ? null : locationAndDepartmentHandler.DepartmentNumberInfoCollection.FindDepartmentNumberInfoByNumber(newDepartmentNumber.Number));
            if (departmentNumberInfoObjectFromComboBox != null)
            {
                if (departmentNumberInfoObjectFromComboBox.Equals(departmentNumberComboBox.NullListItem)) return;

                // The department is changed only if the service allows it and a non-null
                // department in the list has exactly this number. Otherwise currentDepartment is
                // left untouched.
                if (AdministrationAddIn.Instance.AdministrationModule.Service.CanDepartmentNumberPopulateDepartment(departmentInfoObjectFromComboBox, departmentNumberInfoObjectFromComboBox))
                {
                    DepartmentInfo departmentInfoToSet = locationAndDepartmentHandler.DepartmentInfoCollection.FindDepartmentInfoByNumber(departmentNumberInfoObjectFromComboBox.Number);
                    if ((departmentInfoToSet != null && !departmentInfoToSet.Equals(departmentComboBox.NullListItem)) && departmentInfoToSet.Number.Equals(departmentNumberInfoObjectFromComboBox.Number))
                    {
                        currentDepartment = departmentInfoToSet;
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// EditableObjectChangeEventArgs for UserLookup1 Objects
    /// </summary>
    public class UserLookup1ChangeEventArgs : EditableObjectChangeEventArgs
    {

        /// <summary>
        /// The UserLookup object this event args is associated with.
        /// </summary>
        public UserLookup1 UserLookup1
        {
            // This cast throws if the base was built with another type, which the constructor
            // prevents.
            get { return (UserLookup1)EditableObject; }
        }
        /// <summary>
        /// Constructs a UserLookup1ChangeEventArgs with the passed UserLookup object and the passed EditableObjectChangeType
        /// </summary>
        /// <param name="userLookup"></param>
        /// <param name="editableObjectChangeType"></param>
        public UserLookup1ChangeEventArgs(UserLookup1 userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        { }
    }

    /// <summary>
    /// EditableObjectChangeEventArgs for UserLookup2 Objects
    /// </summary>
    public class UserLookup2ChangeEventArgs : EditableObjectChangeEventArgs
    {

        /// <summary>
        /// The UserLookup object this event args is associated with.
        /// </summary>
        public UserLookup2 UserLookup2
        {
            get { return (UserLookup2)EditableObject; }
        }
        /// <summary>
        /// Constructs a UserLookup2ChangeEventArgs with the passed UserLookup object and the passed EditableObjectChangeType
        /// </summary>
        /// <param name="userLookup"></param>
        /// <param name="editableObjectChangeType"></param>
        public UserLookup2ChangeEventArgs(UserLookup2 userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        { }
    }

    /// <summary>
    /// EditableObjectChangeEventArgs for UserLookup3 Objects
    /// </summary>
    public class UserLookup3ChangeEventArgs : EditableObjectChangeEventArgs
    {

        /// <summary>
        /// The UserLookup object this event args is associated with.
        /// </summary>
        public UserLookup3 UserLookup3
        {
            get { return (UserLookup3)EditableObject; }
        }
        /// <summary>
        /// Constructs a UserLookup3ChangeEventArgs with the passed UserLookup object and the passed EditableObjectChangeType
        /// </summary>
        /// <param name="userLookup"></param>
        /// <param name="editableObjectChangeType"></param>
        public UserLookup3ChangeEventArgs(UserLookup3 userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        { }
    }

    /// <summary>
    /// EditableObjectChangeEventArgs for UserLookup4 Objects
    /// </summary>
    public class UserLookup4ChangeEventArgs : EditableObjectChangeEventArgs
    {

        /// <summary>
        /// The UserLookup object this event args is associated with.
        /// </summary>
        public UserLookup4 UserLookup4
        {
            get { return (UserLookup4)EditableObject; }
        }
        /// <summary>
        /// Constructs a UserLookup4ChangeEventArgs with the passed UserLookup object and the passed EditableObjectChangeType
        /// </summary>
        /// <param name="userLookup"></param>
        /// <param name="editableObjectChangeType"></param>
        public UserLookup4ChangeEventArgs(UserLookup4 userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        { }
    }

    /// <summary>
    /// EditableObjectChangeEventArgs for UserLookup5 Objects
    /// </summary>
    public class UserLookup5ChangeEventArgs : EditableObjectChangeEventArgs
    {

        /// <summary>
        /// The UserLookup object this event args is associated with.
        /// </summary>
        public UserLookup5 UserLookup5
        {
            get { return (UserLookup5)EditableObject; }
        }
        /// <summary>
        /// Constructs a UserLookup5ChangeEventArgs with the passed UserLookup object and the passed EditableObjectChangeType
        /// </summary>
        /// <param name="userLookup"></param>
        /// <param name="editableObjectChangeType"></param>
        public UserLookup5ChangeEventArgs(UserLookup5 userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        { }
    }

    /// <summary>
    /// EditableObjectChangeEventArgs for UserLookup6 Objects
    /// </summary>
    public class UserLookup6ChangeEventArgs : EditableObjectChangeEventArgs
    {

        /// <summary>
        /// The UserLookup object this event args is associated with.
        /// </summary>
        public UserLookup6 UserLookup6
        {
            get { return (UserLookup6)EditableObject; }
        }
        /// <summary>
        /// Constructs a UserLookup6ChangeEventArgs with the passed UserLookup object and the passed EditableObjectChangeType
        /// </summary>
        /// <param name="userLookup"></param>
        /// <param name="editableObjectChangeType"></param>
        public UserLookup6ChangeEventArgs(UserLookup6 userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        { }
    }

    /// <summary>
    /// EditableObjectChangeEventArgs for UserLookup7 Objects
    /// </summary>
    public class UserLookup7ChangeEventArgs : EditableObjectChangeEventArgs
    {

        /// <summary>
        /// The UserLookup object this event args is associated with.
        /// </summary>
        public UserLookup7 UserLookup7
        {
            get { return (UserLookup7)EditableObject; }
        }
        /// <summary>
        /// Constructs a UserLookup7ChangeEventArgs with the passed UserLookup object and the passed EditableObjectChangeType
        /// </summary>
        /// <param name="userLookup"></param>
        /// <param name="editableObjectChangeType"></param>
        public UserLookup7ChangeEventArgs(UserLookup7 userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        { }
    }

    /// <summary>
    /// EditableObjectChangeEventArgs for UserLookup8 Objects
    /// </summary>
    public class UserLookup8ChangeEventArgs : EditableObjectChangeEventArgs
    {

        /// <summary>
        /// The UserLookup object this event args is associated with.
        /// </summary>
        public UserLookup8 UserLookup8
        {
            get { return (UserLookup8)EditableObject; }
        }
        /// <summary>
        /// Constructs a UserLookup8ChangeEventArgs with the passed UserLookup object and the passed EditableObjectChangeType
        /// </summary>
        /// <param name="userLookup"></param>
        /// <param name="editableObjectChangeType"></param>
        public UserLookup8ChangeEventArgs(UserLookup8 userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        { }
    }
}
