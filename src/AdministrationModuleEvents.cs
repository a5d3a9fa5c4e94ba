using System;
using BrariVan.Business.Cache;
using BrariVan.Business.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// This class allows other add-ins to use this add-in.  This way other
    /// add-ins (or the client itself) can program against a common interface.
    /// </summary>
    public sealed class AdministrationModuleEvents
    {
        #region Events

        /// <summary>
        /// This event allows add-ins to automatially receive notification when an
        /// announcement is created, modified, or deleted.
        /// </summary>
        public event EventHandler<AnnouncementChangeEventArgs> AnnouncementChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// technician is created, modified, or deleted.
        /// </summary>
        public event EventHandler<TechnicianChangeEventArgs> TechnicianChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// user is created, modified, or deleted.
        /// </summary>
        public event EventHandler<UserChangeEventArgs> UserChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// department is created, modified, or deleted.
        /// </summary>
        public event EventHandler<DepartmentChangeEventArgs> DepartmentChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// department number is created, modified, or deleted.
        /// </summary>
        public event EventHandler<DepartmentNumberChangeEventArgs> DepartmentNumberChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// location is created, modified, or deleted.
        /// </summary>
        public event EventHandler<LocationChangeEventArgs> LocationChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// vendor is created, modified, or deleted.
        /// </summary>
        public event EventHandler<VendorChangeEventArgs> VendorChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// network is created, modified, or deleted.
        /// </summary>
        public event EventHandler<NetworkChangeEventArgs> NetworkChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// policy is created, modified, or deleted.
        /// </summary>
        public event EventHandler<PolicyChangeEventArgs> PolicyChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// priority is created, modified, or deleted.
        /// </summary>
        public event EventHandler<PriorityChangeEventArgs> PriorityChange;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// lookup type 1 is created, modified, or deleted.
        /// </summary>
        public event EventHandler<UserLookup1ChangeEventArgs> UserLookup1Change;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// lookup type 2 is created, modified, or deleted.
        /// </summary>
        public event EventHandler<UserLookup2ChangeEventArgs> UserLookup2Change;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// lookup type 3 is created, modified, or deleted.
        /// </summary>
        public event EventHandler<UserLookup3ChangeEventArgs> UserLookup3Change;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// lookup type 4 is created, modified, or deleted.
        /// </summary>
        public event EventHandler<UserLookup4ChangeEventArgs> UserLookup4Change;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// lookup type 5 is created, modified, or deleted.
        /// </summary>
        public event EventHandler<UserLookup5ChangeEventArgs> UserLookup5Change;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// lookup type 6 is created, modified, or deleted.
        /// </summary>
        public event EventHandler<UserLookup6ChangeEventArgs> UserLookup6Change;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// lookup type 7 is created, modified, or deleted.
        /// </summary>
        public event EventHandler<UserLookup7ChangeEventArgs> UserLookup7Change;

        /// <summary>
        /// This event allows add-ins to automatially receive notification when a
        /// lookup type 8 is created, modified, or deleted.
        /// </summary>
        public event EventHandler<UserLookup8ChangeEventArgs> UserLookup8Change;

        /// <summary>
        /// This event is triggered just before the administration console is shown.
        /// </summary>
        public event EventHandler<EventArgs> AdministrationConsoleLoad;

        /// <summary>
        /// This event is triggered after the administration console is completed loaded.
        /// </summary>
        public event EventHandler<EventArgs> AdministrationConsoleRootPanelLoad;

        /// <summary>
        /// This event is triggered when the configuration wizard is loaded
        /// </summary>
        public event EventHandler<EventArgs> ConfigurationWizardLoad;

        /// <summary>
        /// This event is triggered when any editor page is loaded.
        /// </summary>
        public event EventHandler<EditorPageLoadEventArgs> EditorPageLoad;

        /// <summary>
        /// This event is triggered to notify add-ins when a directory import has completed.
        /// </summary>
        public event EventHandler<EventArgs> DirectoryImportComplete;

        #endregion

        #region cache

        /// <summary>
        /// Internal, so only code in this assembly can reach the shared cache through this object.
        /// Other add-ins see only the events and notify methods.
        /// </summary>
        internal BOMEntityDataCache DataCache
        {
            // The cache is looked up through the add-in instance on every access rather than held
            // in a field. Any method here that marks the cache therefore depends on the add-in
            // instance being available at the moment it is called.
            get { return AdministrationAddIn.Instance.DataCache; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// notify listening add-ins that an announcement has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the announcement object.</param>
        public void AnnouncementChanged(object sender, AnnouncementChangeEventArgs args)
        {
            // Raising an event calls each subscriber synchronously on the caller's thread, in
            // subscription order. If one handler throws, later handlers are not called and the
            // exception reaches the code that reported the change. No cache entry is marked for
            // announcements; only subscribers are told.
            if (AnnouncementChange != null)
                AnnouncementChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a technician has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the technician object.</param>
        public void TechnicianChanged(object sender, TechnicianChangeEventArgs args)
        {
            // The cache flag is set before any handler runs, so a subscriber that reads the cache
            // from inside its handler already sees technician data marked for refresh. Because the
            // flag comes first, an exception thrown by a handler cannot leave the flag unset.
            DataCache.SetRefreshCacheFlag(CachedEntityType.TechnicianInfoEntityType);

            // Raised only when at least one add-in has subscribed; the cache flag above is set
            // either way.
            if (TechnicianChange != null)
                TechnicianChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a user has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the user object.</param>
        public void UserChanged(object sender, UserChangeEventArgs args)
        {
            // Unlike the technician, vendor and department methods, this one marks no cache entry.
            // User changes reach only subscribers.
            if (UserChange != null)
                UserChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a vendor has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the vendor object.</param>
        public void VendorChanged(object sender, VendorChangeEventArgs args)
        {
            // The vendor cache is marked before subscribers are called, so a handler that reloads
            // vendor lists gets fresh data.
            DataCache.SetRefreshCacheFlag(CachedEntityType.VendorInfoEntityType);

            // Raised only when subscribed; the vendor cache flag is set regardless.
            if (VendorChange != null)
                VendorChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a network has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the network object.</param>
        public void NetworkChanged(object sender, NetworkChangeEventArgs args)
        {
            // The network cache is marked before notifying, for the same reason as the vendor
            // cache.
            DataCache.SetRefreshCacheFlag(CachedEntityType.NetworkInfoEntityType);

            // Raised only when subscribed; the network cache flag is set regardless.
            if (NetworkChange != null)
                NetworkChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a department has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the department object.</param>
        public void DepartmentChanged(object sender, DepartmentChangeEventArgs args)
        {
            // The department cache is marked before notifying, so handlers reading departments see
            // the refresh pending.
            DataCache.SetRefreshCacheFlag(CachedEntityType.DepartmentInfoEntityType);

            // Raised only when subscribed; the department cache flag is set regardless.
            if (DepartmentChange != null)
                DepartmentChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a department number has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the department number object.</param>
        public void DepartmentNumberChanged(object sender, DepartmentNumberChangeEventArgs args)
        {
            // Department numbers have their own cache entry, separate from departments. A change
            // to one does not mark the other.
            DataCache.SetRefreshCacheFlag(CachedEntityType.DepartmentNumberInfoEntityType);

            // Raised only when subscribed; the department number flag is set regardless.
            if (DepartmentNumberChange != null)
                DepartmentNumberChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a location has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the location object.</param>
        public void LocationChanged(object sender, LocationChangeEventArgs args)
        {
            // The location cache is marked before subscribers run.
            DataCache.SetRefreshCacheFlag(CachedEntityType.LocationInfoEntityType);

            // Raised only when subscribed; the location flag is set regardless.
            if (LocationChange != null)
                LocationChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a policy has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the policy object.</param>
        public void PolicyChanged(object sender, PolicyChangeEventArgs args)
        {
            // No cache entry is marked for policies; only subscribers are notified.
            if (PolicyChange != null)
                PolicyChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a lookup type 1 has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the lookup type 1 object.</param>
        public void UserLookup1Changed(object sender, UserLookup1ChangeEventArgs args)
        {
            // Each of the eight lookup types has its own cache entry. Only the entry matching the
            // changed type is marked, so the other lookup lists stay cached.
            DataCache.SetRefreshCacheFlag(CachedEntityType.UserLookup1InfoEntityType);

            if (UserLookup1Change != null)
                UserLookup1Change(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a lookup type 2 has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the lookup type 2 object.</param>
        public void UserLookup2Changed(object sender, UserLookup2ChangeEventArgs args)
        {
            // Marks only the lookup type 2 cache entry before notifying.
            DataCache.SetRefreshCacheFlag(CachedEntityType.UserLookup2InfoEntityType);

            if (UserLookup2Change != null)
                UserLookup2Change(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a lookup type 3 has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the lookup type 3 object.</param>
        public void UserLookup3Changed(object sender, UserLookup3ChangeEventArgs args)
        {
            // Marks only the lookup type 3 cache entry before notifying.
            DataCache.SetRefreshCacheFlag(CachedEntityType.UserLookup3InfoEntityType);

            if (UserLookup3Change != null)
                UserLookup3Change(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a lookup type 4 has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the lookup type 4 object.</param>
        public void UserLookup4Changed(object sender, UserLookup4ChangeEventArgs args)
        {
            // Marks only the lookup type 4 cache entry before notifying.
            DataCache.SetRefreshCacheFlag(CachedEntityType.UserLookup4InfoEntityType);

            if (UserLookup4Change != null)
                UserLookup4Change(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a lookup type 5 has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the lookup type 5 object.</param>
        public void UserLookup5Changed(object sender, UserLookup5ChangeEventArgs args)
        {
            // Marks only the lookup type 5 cache entry before notifying.
            DataCache.SetRefreshCacheFlag(CachedEntityType.UserLookup5InfoEntityType);

            if (UserLookup5Change != null)
                UserLookup5Change(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a lookup type 6 has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the lookup type 6 object.</param>
        public void UserLookup6Changed(object sender, UserLookup6ChangeEventArgs args)
        {
            // Marks only the lookup type 6 cache entry before notifying.
            DataCache.SetRefreshCacheFlag(CachedEntityType.UserLookup6InfoEntityType);

            if (UserLookup6Change != null)
                UserLookup6Change(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a lookup type 7 has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the lookup type 7 object.</param>
        public void UserLookup7Changed(object sender, UserLookup7ChangeEventArgs args)
        {
            // Marks only the lookup type 7 cache entry before notifying.
            DataCache.SetRefreshCacheFlag(CachedEntityType.UserLookup7InfoEntityType);

            if (UserLookup7Change != null)
                UserLookup7Change(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a lookup type 8 has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the lookup type 8 object.</param>
        public void UserLookup8Changed(object sender, UserLookup8ChangeEventArgs args)
        {
            // Marks only the lookup type 8 cache entry before notifying.
            DataCache.SetRefreshCacheFlag(CachedEntityType.UserLookup8InfoEntityType);

            if (UserLookup8Change != null)
                UserLookup8Change(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a priority has changed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that are specific for the priority object.</param>
        public void PriorityChanged(object sender, PriorityChangeEventArgs args)
        {
            // The priority cache is marked before subscribers are called.
            DataCache.SetRefreshCacheFlag(CachedEntityType.PriorityInfoEntityType);

            // Raised only when subscribed; the priority flag is set regardless.
            if (PriorityChange != null)
                PriorityChange(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that the administration console is loading.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event.</param>
        public void AdministrationConsoleLoading(object sender, EventArgs args)
        {
            // Load and completion notifications touch no cache. They only forward sender and args
            // unchanged to subscribers, and with no subscribers the call does nothing.
            if (AdministrationConsoleLoad != null)
                AdministrationConsoleLoad(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that the adminisration console has loaded completely.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event.</param>
        public void AdministrationConsoleRootPanelLoading(object sender, EventArgs args)
        {
            // This runs after the console has finished loading, whereas the console load event
            // runs before it is shown. Subscribers relying on that order must subscribe to the
            // matching event.
            if (AdministrationConsoleRootPanelLoad != null)
                AdministrationConsoleRootPanelLoad(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that the configuration wizard is loading.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event.</param>
        public void ConfigurationWizardLoadLoading(object sender, EventArgs args)
        {
            // Forwards the wizard load notification unchanged. Nothing happens when no add-in has
            // subscribed.
            if (ConfigurationWizardLoad != null)
                ConfigurationWizardLoad(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a editor page has loaded.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event that contain information about the page that was loaded.</param>
        public void EditorPageLoading(object sender, EditorPageLoadEventArgs args)
        {
            // The page details travel in args as passed by the caller. Nothing here checks or
            // copies them, so every handler receives the same args object.
            if (EditorPageLoad != null)
                EditorPageLoad(sender, args);
        }

        /// <summary>
        /// notify listening add-ins that a directory import has completed.
        /// </summary>
        /// <param name="sender">reference to the object that raised the event.</param>
        /// <param name="args">arguments for the event.</param>
        public void DirectoryImportCompleted(object sender, EventArgs args)
        {
            // Directory import completion marks no cache entry here. Subscribers that depend on
            // imported users or departments must refresh their own data.
            if (DirectoryImportComplete != null)
                DirectoryImportComplete(sender, args);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// release the resources of this class.
        /// </summary>
        public void Dispose()
        {

            // Setting every event to null drops all subscriber references, so this object no
            // longer keeps subscribing add-ins reachable. Calling Dispose more than once is
            // harmless. After it runs, the notify methods raise nothing, but those that mark the
            // cache still do so.
            AnnouncementChange = null;
            TechnicianChange = null;
            UserChange = null;
            DepartmentChange = null;
            DepartmentNumberChange = null;
            LocationChange = null;
            VendorChange = null;
            NetworkChange = null;
            PolicyChange = null;
            PriorityChange = null;
            UserLookup1Change = null;
            UserLookup2Change = null;
            UserLookup3Change = null;
            UserLookup4Change = null;
            UserLookup5Change = null;
            UserLookup6Change = null;
            UserLookup7Change = null;
            UserLookup8Change = null;
            AdministrationConsoleLoad = null;
            AdministrationConsoleRootPanelLoad = null;
            ConfigurationWizardLoad = null;
            EditorPageLoad = null;
            DirectoryImportComplete = null;
        }

        #endregion
    }
}
