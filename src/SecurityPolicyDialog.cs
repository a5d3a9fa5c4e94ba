/*
 * A Windows Forms dialog for editing a security role's name, description and assigned technicians.
 * The role itself is held by a tabbed panel that the dialog builds and places in its layout. Every
 * constructor calls init, which builds the designer controls, inserts that panel and makes the
 * dialog read-only unless the user is authorized for administrator operations. The constructors
 * that take a policy then look up its role through the panel. Binding copies the role into the
 * text boxes, and a custom validator rejects the name if it is a duplicate or equals the reserved
 * custom policy name. Persist copies the text back into the role and then adds or updates the
 * role.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class SecurityPolicyDialog : BrariVanDialog
    {
        public SecurityPolicyDialog() : base()
        {
            init();
        }

        /// <summary>
        /// This chains to the parameterless constructor so that init creates the panel before the
        /// SecurityRole setter writes to it.
        /// </summary>
        public SecurityPolicyDialog(SecurityRole securityRole) : this()
        {
            this.SecurityRole = securityRole;
        }

        public SecurityPolicyDialog(Policy policy, EditableObjectChangeType editableObjectChangeType) : base(policy, editableObjectChangeType)
        {
            init();
            this._policy = policy;
            // The panel is created in init, so this lookup must come after init.
            this.SecurityRole = _securityPolicyTabbedPanel.GetSecurityRoleByPolicy(policy);

            // These flags must be set after init, because init resets both of them to false; any
            // change type other than New or Updating leaves both false.
            switch (editableObjectChangeType)
            {
                case EditableObjectChangeType.New:
                    this._policyNew = true;
                    break;
                case EditableObjectChangeType.Updating:
                    this._policyUpdating = true;
                    break;
            }
        }

        public SecurityPolicyDialog(Policy policy, DBSession dbSession) :
            base(policy, dbSession)
        {
            init();
            _policy = policy;
            // A policy with Id 0 counts as new and any other Id counts as an update, so exactly
            // one of the two flags ends up true.
            _policyNew = policy.Id == 0;
            _policyUpdating = !_policyNew; 
            SecurityRole = _securityPolicyTabbedPanel.GetSecurityRoleByPolicy(policy); 
        }

        private void init()
        {
            this.InitializeComponent();
            this.InsertPanel();
            // ReadOnly becomes true whenever the current user is not authorized to execute the
            // Administrator operation.
            this.ReadOnly = !TDE.Security.IsAuthorizedForExecution(
                SecuritySecurableOperations.Administrator);
            
            this._policyNew = false;
            this._policyUpdating = false;
        }

        /// <summary>
        /// This property has no backing field of its own; it reads and writes the panel's role, so
        /// it works only after InsertPanel has run.
        /// </summary>
        public SecurityRole SecurityRole
        {
            get { return this._securityPolicyTabbedPanel.SecurityRole; }
            set { this._securityPolicyTabbedPanel.SecurityRole = value; }
        }

        public Policy Policy
        {
            get { return this._policy; }
            set { this._policy = value; }
        }

        private SecurityPolicyTabbedPanel _securityPolicyTabbedPanel;
        private Policy _policy;
        private bool _policyNew;
        private bool _policyUpdating;
        /// <summary>
        /// This is true only while the accept button's SaveAndClose is running, and
        /// ShouldPromptToSave checks it.
        /// </summary>
        private bool _saveClicked;

        protected override BrariVan.Framework.ErrorHandling.ErrorCode CloseErrorCode
        {
            get { return AdministrationModuleErrorCode.CloseSecurityRole; }
        }

        /// <summary>
        /// This value is passed to the custom validator as the metadata ID of the message shown for
        /// a rejected policy name.
        /// </summary>
        private readonly int DuplicatePolicyErrorMessageMetadataID = 1354;

        private void InsertPanel()
        {
            // The panel spans both table columns in row 2, below the name and description row and
            // the assign button row.
            this._securityPolicyTabbedPanel = new SecurityPolicyTabbedPanel(this);
            this._securityPolicyTabbedPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.tableLayoutPanel.SetColumnSpan(this._securityPolicyTabbedPanel, 2);
            this._securityPolicyTabbedPanel.Location = new System.Drawing.Point(3, 43);
            this._securityPolicyTabbedPanel.Padding = new System.Windows.Forms.Padding(0);
            this._securityPolicyTabbedPanel.Margin = new System.Windows.Forms.Padding(3, 3, 5, 0);
            this._securityPolicyTabbedPanel.Name = "_securityPolicyTabbedPanel";
            this._securityPolicyTabbedPanel.Size = new System.Drawing.Size(150, 150);
            this._securityPolicyTabbedPanel.TabIndex = 3;
            this._securityPolicyTabbedPanel.TabStop = true;
            this.tableLayoutPanel.Controls.Add(this._securityPolicyTabbedPanel, 0, 2);
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();

            // The text boxes are filled from the panel's role, so SecurityRole must already be set
            // when binding runs.
            this.policyNameTextBox.Text = SecurityRole.Name;
            this.policyDescriptionTextBox.Text = SecurityRole.Description;
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();
            // The validator is registered after the base binding so that it checks the policy name
            // box as that binding left it.
            ValidatorManager.RegisterCustomValidator(this, 
                this.policyNameTextBox, 
                DuplicatePolicyErrorMessageMetadataID, 
                this.policyNameValidator_Validating);
        }

        public override void Persist()
        {
            base.Persist();

            //Copy the entered values into the role before adding or updating it
            SecurityRole.Name = this.policyNameTextBox.Text;
            SecurityRole.Description = this.policyDescriptionTextBox.Text;

            using (DBSession dbSession = this.DBSession.Connect())
            using (Security security = SecurityFactory.GetInstance())
            {
                // An Id of -1 marks a role that has not been stored yet, so it is added; any other
                // Id is updated. The connected session and the security instance are disposed when
                // the block ends.
                if (SecurityRole.Id == -1)
                {
                    security.AddRole(this.DBSession, TDE.Credentials, SecurityRole);
                }
                else
                {
                    security.UpdateRole(this.DBSession, TDE.Credentials, SecurityRole);
                }
            }
        }

        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);
        }

        public void InvokePolicyNotification(EditableObjectChangeType editableObjectChangeType)
        {
            // Nothing is raised unless a policy was passed in a constructor. The policy is re-read
            // by the name currently in the text box, so the event carries the stored policy rather
            // than the one the dialog started with.
            if (_policy != null) {
                using (DBSession dbSession = this.DBSession.Connect()) {
                    _policy = AdministrationAddIn.Instance.AdministrationModule.Service.GetPolicy(dbSession, policyNameTextBox.Text);
                }
                PolicyChangeEventArgs e = new PolicyChangeEventArgs(_policy, editableObjectChangeType);
                AdministrationAddIn.Instance.AdministrationModule.Events.PolicyChanged(this, e);
            }
        }

        /// <summary> 
        /// We need to replace the {0} in the title with the name of the policy we are viewing/editing,
        /// and all of that is set in Bind right at the start, so we need to wait until here to fix it.
        /// </summary>
        protected override void PostApplyMetadata()
        {
            base.PostApplyMetadata(); 
            this.Text = string.Format ( this.Text, this._policy.Name ); 
        }

        private void assignTechniciansButton_Click(object sender, EventArgs e)
        {
            AssignTechnicianDialog assignTechnicianDialog = new AssignTechnicianDialog(this.SecurityRole);
            DialogResult dialogResult = assignTechnicianDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // The role's technician list is replaced with the dialog's selection only when the
                // user clicks OK; any other result leaves the list unchanged.
                this.SecurityRole.Technicians.Clear();
                foreach (Technician technician in assignTechnicianDialog.AssignedTechnicians)
                {
                    this.SecurityRole.Technicians.Add(technician);
                }
                // Marking the dialog dirty makes ShouldPromptToSave return true when the dialog is
                // closed without saving.
                this.IsDirty = true;
            }
        }

        private void policyNameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // The name is trimmed before both checks, so " Admin " is checked as "Admin".
            string policyName = policyNameTextBox.Text.Trim();

            if (this.IsDuplicate(policyName) || this.IsCustomName(policyName))
            {
                // If neither check fails, the validation status is left as it was.
                e.ValidationStatus = ControlValidationStatus.ErrorTipIconAndErrorProvider;
            }
        }

        private bool IsCustomName(string policyName)
        {
            // A name equal to the localized custom policy name is reserved and is rejected even when no
            // policy has that name.
            return (policyName == AdministrationAddIn.Instance.Localizer[SecurityPolicyTabbedPanel.CustomPolicyNameMetadataID]);
        }

        private bool IsDuplicate(string policyName)
        {
            PolicyCollection policies;
            // The lookup uses a separate session opened with the current credentials, and the
            // finally block closes it even if the query throws.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    policies = AdministrationAddIn.Instance.AdministrationModule.Service.FindPoliciesByName(dbSession, policyName);
                }
            }
            finally
            {
                dbSession.Close();
            }

            // No match means the name is free. A single match is a duplicate only if it belongs to
            // a different Id: for role Id 7, a match with Id 7 gives false (the role keeps its own
            // name) and a match with Id 9 gives true. Two or more matches are always a duplicate.
            switch (policies.Count)
            {
                case 0:
                    return false;

                case 1:
                    Policy policy = policies[0];
                    return !(this.SecurityRole.Id == policy.Id);

                default:
                    return true;
            }
        }

        /// <summary>
        /// The shouldAlwaysPromptToSaveNew argument is not used. The result is false while an
        /// accept-driven save is running and otherwise follows IsDirty.
        /// </summary>
        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            if (_saveClicked)
            {
                return false;
            }
            else
            {
                return IsDirty;
            }
        }

        private void securityPolicyDialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            // The flag stays set across SaveAndClose so no save prompt appears while closing, then
            // it is cleared so later closes prompt again if the dialog is dirty.
            this._saveClicked = true;
            this.SaveAndClose();
            this._saveClicked = false;
        }

        private void securityPolicyDialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            this.CancelAndClose();
        }

        private void securityPolicyDialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            this.Help();
        }
    }
}
