/*
 * Hosts the security policy editor as a tab control with four grid views: module operations,
 * assigned technicians, locations and departments. A role comes in through the constructor, the
 * Policy setter or the SecurityRole setter and is pushed to every view. Reading SecurityRole works
 * the other way, rewriting that same role object from what the views currently hold. The views are
 * created in InitializeTabs, so a constructor must have run it before any method touches them, and
 * SecurityRole must be given a role before it is read.
 */
using System.Windows.Forms;
using System.Linq;


using BrariVan.Core.Security;
using BrariVan.Core.Localization;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Licensing;
using BrariVan.Core.Configuration;
using DevExpress.XtraEditors.Repository;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class SecurityPolicyTabbedPanel : BrariVanPanel
    {
        #region Private members

        /// <summary>
        /// Keys into the add-in's localizer; these four give the tab titles used in InitializeTabs.
        /// </summary>
        private const int ModuleTabTitleMetadataID      = 991;
        private const int AssignedTabTitleMetadataID    = 994;
        private const int LocationTabTitleMetadataID    = 1000;
        private const int DepartmentTabTitleMetadataID  = 997;

        public const int CustomPolicyNameMetadataID     = 1312;

        SecurityRole _securityRole;

        private Policy _policy;
        /// <summary>
        /// Assigned policy that will be reflected in security role
        /// </summary>
        public Policy Policy
        {
            get { return _policy; }
            set
            {
                _policy = value;

                // Resolves the policy's role and routes it through the SecurityRole setter, so all
                // four views are refreshed.
                SetSecurityRole(_policy);
            }
        }

        bool _readOnly = false;
        #endregion

        #region Grid Views

        SecurityPolicyGridViewModules _moduleSecurityPolicyPanel;
        SecurityPolicyGridViewBase    _assignedSecurityPolicyPanel;
        SecurityPolicyGridViewBase    _locationSecurityPolicyPanel;
        SecurityPolicyGridViewBase    _departmentSecurityPolicyPanel;

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SecurityPolicyTabbedPanel(BrariVanForm parentForm)
            : base(parentForm)
        {
            // InitializeComponent creates the tab control that InitializeTabs fills, so the two
            // calls must stay in this order.
            InitializeComponent();
            InitializeTabs();
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SecurityPolicyTabbedPanel()
        {
            InitializeComponent();
            InitializeTabs();
        }

        /// <summary>
        /// Constructor with a default SecurityRole.
        /// </summary>
        public SecurityPolicyTabbedPanel(BrariVanForm parentForm, SecurityRole securityRole)
            : base(parentForm)
        {
            _securityRole = securityRole;
            InitializeComponent();
            InitializeTabs();
            // Runs after InitializeTabs because it writes to the view fields that method creates.
            SetSecurityRoleForDependents(_securityRole);
        }

        #endregion

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                SetControlsReadOnly(value);
            }
        }

        public SecurityRole SecurityRole
        {
            get
            {
                // Each read rebuilds the stored role in place: both permission sets are emptied
                // first so the result holds only what the views now show, then refilled from them,
                // and any holder of this role object sees the change.
                _securityRole.DataPermissions.Clear();
                _securityRole.OperationsPermissions.Clear();

                _securityRole.DataPermissions.Append(
                    GetSecurableDataPermissionsFromDependents());
                _securityRole.OperationsPermissions.Append(
                    GetSecurableOperationsFromDependents());

                return _securityRole;
            }
            set
            {
               
                // The role is kept by reference and handed to every view, so a later read of the
                // getter rewrites this same object.
                _securityRole = value;

                SetSecurityRoleForDependents(_securityRole);
            }
        }

        #region Get values from frames

        /// <summary>
        /// Gets the SecurableDataPermission  dictionaries from the
        /// associated forms.
        /// </summary>
        public SecurableDataPermissionDictionary GetSecurableDataPermissionsFromDependents()
        {
            SecurableDataPermissionDictionary securityDataDict = new SecurableDataPermissionDictionary();

            // Merged in the order assigned, locations, departments; the locations view contributes
            // even when its tab was not added because the licence check failed.
            securityDataDict += _assignedSecurityPolicyPanel.DataPermissions;
            securityDataDict += _locationSecurityPolicyPanel.DataPermissions;
            securityDataDict += _departmentSecurityPolicyPanel.DataPermissions;
            
            return securityDataDict;
        }

        /// <summary>
        /// Gets the SecurableOperationsPermission  dictionaries from the
        /// associated forms.
        /// </summary>
        public SecurableOperationPermissionDictionary GetSecurableOperationsFromDependents()
        {
            // Operation permissions come only from the modules view.
            return _moduleSecurityPolicyPanel.GetSecurableOperations();
        }

        public SecurityRole GetSecurityRoleByTechnician(Technician technician)
        {
            // A technician without a policy falls back to the default policy's role.
            if (technician.Policy == null)
            {
                return GetDefaultSecurityRole();
            }
            else
            {
                return AdministratorSecurity.GetRoleForPolicy(technician.Policy);
            }
        }

        public SecurityRole GetSecurityRoleByPolicy(Policy policy)
        {
            SecurityRole role;

            // A non-positive Id is treated as a policy not yet stored: it gets a fresh role with
            // its own name, description and public flag but the default role's operation and data
            // permissions.
            if (policy.Id <= 0)
            {
                SecurityRole defaultRole = GetDefaultSecurityRole();

                role = new SecurityRole(policy.Name, policy.Description,
                    policy.IsPublic, defaultRole.OperationsPermissions,
                    defaultRole.DataPermissions);
            }

            else
            {
                role = AdministratorSecurity.GetRoleForPolicy(policy);
            }

            return role;
        }
      
        #endregion

        /// <summary>
        /// Initializes the tabs.
        /// </summary>
        private void InitializeTabs()
        {
            // Overrides the designer's hidden header so users can switch between the views.
            _brariVanTabControl.ShowTabHeader = true;

            //Module page
            //
            _moduleSecurityPolicyPanel = new SecurityPolicyGridViewModules(ParentBrariVanForm);

            //The localizer is used to localize the title of the tab page.
            //
            string moduleTitle = AdministrationAddIn.Instance.Localizer[ModuleTabTitleMetadataID];
            var moduleTabPage = new BrariVanTabPage(moduleTitle, "modulesTab", _moduleSecurityPolicyPanel  );
            _brariVanTabControl.AddPage(moduleTabPage, true);

            //Assigned Location
            //
            _assignedSecurityPolicyPanel = new SecurityPolicyGridViewResponsible(ParentBrariVanForm);

            string assignedTitle = AdministrationAddIn.Instance.Localizer[AssignedTabTitleMetadataID];
            var assignedTabPage = new BrariVanTabPage(assignedTitle, "assignedTab", _assignedSecurityPolicyPanel );
            _brariVanTabControl.AddPage(assignedTabPage, true);

            //specific Locations
            //
            _locationSecurityPolicyPanel = new SecurityPolicyGridViewLocations(ParentBrariVanForm);
            string mySitesTitle = AdministrationAddIn.Instance.Localizer[LocationTabTitleMetadataID];
            var locationsTabPage = new BrariVanTabPage(mySitesTitle, "locationsTab", _locationSecurityPolicyPanel);

            // The locations view is always created so the other methods can use it, but its page
            // is shown only when the SecurityLocation licence item is present.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.SecurityLocation) == true)
            {
                _brariVanTabControl.AddPage(locationsTabPage, true);
            }

            //Specific Departments
            //
            _departmentSecurityPolicyPanel = new SecurityPolicyGridViewDepartments(ParentBrariVanForm);
            string mySpecificDepartmentsTitle = AdministrationAddIn.Instance.Localizer[DepartmentTabTitleMetadataID];
            var myDepartmentsTabPage = new BrariVanTabPage(mySpecificDepartmentsTitle, "departmentsTab", _departmentSecurityPolicyPanel);
            _brariVanTabControl.AddPage(myDepartmentsTabPage, true);

            // Selecting after all pages are added makes the editor open on the modules tab.
            _brariVanTabControl.SelectedTabPage = moduleTabPage;
        }

        private void SetControlsReadOnly(bool readOnly)
        {
            // Passes the flag to each view, including the locations view whose page may be hidden.
            _moduleSecurityPolicyPanel.ReadOnly = readOnly;
            _assignedSecurityPolicyPanel.ReadOnly = readOnly;
            _locationSecurityPolicyPanel.ReadOnly = readOnly;
            _departmentSecurityPolicyPanel.ReadOnly = readOnly;
        }
        #region private

        SecurityRole GetDefaultSecurityRole()
        {
            // The default policy is read through a session opened here. Connect's result replaces
            // the variable, so the finally block closes the connected session once Connect has
            // returned, or the unconnected one if Connect throws.
            var session = BrariVan.Core.DataAccess.DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    Policy policy = AdministrationAddIn.Instance.AdministrationModule.Service.GetDefaultPolicy(session);

                    return GetSecurityRoleByPolicy(policy);
                }
            }
            finally
            {
                session.Close();
            }
        }

        void SetSecurityRole(Policy policy)
        {
             // Assigning the property rather than the field is what pushes the role to the views.
             SecurityRole = GetSecurityRoleByPolicy(policy);
        }
        
        void SetSecurityRoleForDependents(SecurityRole securityRole)
        {
            _moduleSecurityPolicyPanel.SecurityRole = securityRole;
            _assignedSecurityPolicyPanel.SecurityRole = securityRole;
            _locationSecurityPolicyPanel.SecurityRole = securityRole;
            _departmentSecurityPolicyPanel.SecurityRole = securityRole;
        }
        #endregion

    }
}
