/*
 * A WinForms panel lets a user choose a technician's security role from a combo box and shows that
 * role's permissions in a tabbed policy panel below it. The combo holds a localized custom
 * placeholder at index 0, followed by public roles read from the administration service. Picking a
 * public role loads its permissions if it has none yet and makes the policy panel read-only.
 * Picking the placeholder makes the panel editable and, if a public role was picked earlier,
 * builds a new non-public role from that role's permissions. The SecurityRole setter raises
 * _disableComboSelectionEvents while it moves the combo selection, so the selection handler does
 * not run again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class TechnicianSecurityPanel : BrariVanPanel
	{
		# region Fields

		/// <summary>
		/// Placeholder item at combo index 0 that stands for every non-public role; the selection
		/// handler detects it with Equals.
		/// </summary>
		private SecurityRole _customRole;
		/// <summary>
		/// Last public role picked through the combo, used as the permission source when the user
		/// switches to the custom entry.
		/// </summary>
		private SecurityRole _previouslySelectedRole;
		/// <summary>
		/// True only inside the SecurityRole setter, making the selection handler return early.
		/// </summary>
		private bool _disableComboSelectionEvents;
		private bool _securityRoleIsNew;
		private Technician _technician;
		private SecurityPolicyTabbedPanel _securityPolicyTabbedPanel;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel;
		private BrariVanLabeledComboBox securityRolesComboBox;
		private TableLayoutOrganizer tableLayoutOrganizer1;

		# endregion


		# region Constructors

		public TechnicianSecurityPanel()
		{
			InitializeComponent();
			// InitPolicyPanel adds to tableLayoutPanel, so InitializeComponent must run first;
			// this constructor never fills the combo.
			InitPolicyPanel();
		}

		public TechnicianSecurityPanel(BrariVanForm parentForm) : base(parentForm)
		{
			InitializeComponent();
			InitPolicyPanel();
			LoadSecurityPolicyComboBox();
		}

		public TechnicianSecurityPanel(BrariVanForm parentForm, Technician technician) : this(parentForm)
		{
			Technician = technician;
			SetSecurityRole(SecurityRole);
		}

		private void InitPolicyPanel()
		{
			// ParentBrariVanForm is null when built through the parameterless constructor.
			_securityPolicyTabbedPanel = (ParentBrariVanForm != null) ? new SecurityPolicyTabbedPanel(ParentBrariVanForm) : new SecurityPolicyTabbedPanel();

			_securityPolicyTabbedPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			// Spanning both columns lets the policy panel fill row 1 under the combo.
			tableLayoutPanel.SetColumnSpan(_securityPolicyTabbedPanel, 2);
			_securityPolicyTabbedPanel.Location = new System.Drawing.Point(3, 43);
			_securityPolicyTabbedPanel.Margin = new Padding(0, 0, 5, 0);
			_securityPolicyTabbedPanel.Name = "_securityPolicyTabbedPanel";
			_securityPolicyTabbedPanel.Size = new System.Drawing.Size(360, 425);
			_securityPolicyTabbedPanel.TabIndex = 2;
			_securityPolicyTabbedPanel.TabStop = true;
			_securityPolicyTabbedPanel.Padding = new Padding(0);
 
			tableLayoutPanel.Controls.Add(_securityPolicyTabbedPanel, 0, 1);
		}

		private void LoadSecurityPolicyComboBox()
		{
			securityRolesComboBox.Items.Clear();
			securityRolesComboBox.DisplayMember = "Name";
			
			// Empty, non-public role whose name is the localized custom label; it has no
			// technicians or permissions of its own.
			_customRole = new SecurityRole(GetCustomRoleName(), "", false, new TechnicianCollection(), new SecurableOperationPermissionDictionary(), new SecurableDataPermissionDictionary());
			securityRolesComboBox.Items.Add(_customRole);

            IEnumerable<SecurityRole> publicRoleList = GetAllPublicRoles();
			foreach (SecurityRole securityRole in publicRoleList)
			{
			  securityRolesComboBox.Items.Add(securityRole);
			}
		}
		# endregion


		# region Properties

		public bool SecurityRoleIsNew
		{
			get { return _securityRoleIsNew; }
			set { _securityRoleIsNew = value; }
		}

		public SecurityRole SecurityRole
		{
			get { return _securityPolicyTabbedPanel.SecurityRole; }
			set
			{
				// Setting SelectedItem below raises SelectedIndexChanged, which would call back
				// into this setter.
				_disableComboSelectionEvents = true;

				_securityPolicyTabbedPanel.SecurityRole = value;
				// Any non-public role is shown as the custom placeholder.
				securityRolesComboBox.SelectedItem = value.IsPublic ? value : _customRole;

				_disableComboSelectionEvents = false;
			}
		}

		public Technician Technician
		{
			get
			{
				return _technician;
			}
			set
			{
				_technician = value;
				// The role is resolved through the policy panel for the newly assigned technician.
				SecurityRole = GetSecurityRoleByTechnician(Technician);
			}
		}

		# endregion


		# region Methods

		private void UpdateSelectedSecurityRole()
		{
			SecurityRole selectedRole = (SecurityRole)securityRolesComboBox.SelectedItem;
			
			// A selected role with no operation permissions is reloaded by Id and swapped into the
			// combo at the same index, so later selections reuse the loaded copy.
			if (selectedRole.OperationsPermissions.Count == 0)
			{
				SecurityRole existingSecurityRole = GetRole(selectedRole.Id);
				
				for (int i = 0; i < securityRolesComboBox.Items.Count; ++i)
				{
					if (((SecurityRole)securityRolesComboBox.Items[i]).Id == existingSecurityRole.Id)
					{
						securityRolesComboBox.Items[i] = existingSecurityRole;
						break;
					}
				}
			}
		}

		private void securityRolesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_disableComboSelectionEvents)
				return;
			
			SecurityRole newSelectedRole = (SecurityRole)securityRolesComboBox.SelectedItem;
			if (newSelectedRole.Equals(_customRole))
			{
				// With no earlier public pick, the empty placeholder itself becomes the role.
				if (_previouslySelectedRole != null)
				{
					newSelectedRole = CreateCustomRole(_previouslySelectedRole, Technician);
					SecurityRoleIsNew = true;
				}
					
				_securityPolicyTabbedPanel.ReadOnly = false;
			}
			else
			{
				UpdateSelectedSecurityRole();
				
				// Read again because UpdateSelectedSecurityRole may have replaced the selected
				// item.
				newSelectedRole = (SecurityRole)securityRolesComboBox.SelectedItem;
				SecurityRoleIsNew = false;
				_previouslySelectedRole = newSelectedRole;
				
				_securityPolicyTabbedPanel.ReadOnly = true;
			}
			
			SecurityRole = newSelectedRole;
		}

		private SecurityRole CreateCustomRole(SecurityRole baseRole, Technician technician)
		{
			TechnicianCollection technicians = new TechnicianCollection();
			
			// Gets a fresh empty technician list and takes its permissions from the base role.
			return new SecurityRole(GetUniqueRoleName(technician), string.Empty, false, technicians, baseRole.OperationsPermissions, baseRole.DataPermissions);
		}

		private static string GetUniqueRoleName(Technician technician)
		{
			// Example: with session Id 5 and an 18-digit tick count, 7+1+18 = 26 characters come
			// before ", tech:", so the 30-character cut keeps only ", te" and drops the technician
			// name.
			int	MaxStringLength = 30;
			string EndOfName = string.Format("custom:{0}{1}, tech:{2}", TDE.Session.Identifier.Id, DateTime.Now.Ticks.ToString(), technician.Name);
			
			// Clamping keeps Substring from throwing when the built text is shorter than 30.
			if (EndOfName.Length < MaxStringLength)
				MaxStringLength = EndOfName.Length;

			EndOfName = EndOfName.Substring(0, MaxStringLength);

			return EndOfName;
		}

		private void SetSecurityRole(SecurityRole securityRole)
		{
			// Non-public roles select the placeholder and leave the panel editable.
			if (!securityRole.IsPublic)
			{
				securityRolesComboBox.SelectedIndex = 0;
				_securityPolicyTabbedPanel.ReadOnly = false;
				return;
			}

			// Matches by Id, not by object; the loop has no break, so the last match wins.
			for (int i = 0; i < securityRolesComboBox.Items.Count; ++i)
			{
				if (((SecurityRole)securityRolesComboBox.Items[i]).Id == securityRole.Id)
					securityRolesComboBox.SelectedIndex = i;
			}

			_securityPolicyTabbedPanel.ReadOnly = true;
		}

		private SecurityRole GetRole(int policyId)
		{
			// Each call opens its own session and administration instance and disposes both before
			// returning.
			using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
			using (BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(TDE.Credentials))
			{
				Policy policy = administration.GetPolicy(session, policyId);
				return AdministratorSecurity.GetRoleForPolicy(policy);
			}
		}

		private IEnumerable<SecurityRole> GetAllPublicRoles()
		{
			using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
			using (BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(TDE.Credentials))
			{
				PolicyInfoCollection policyList = administration.GetAllPublicPolicyInfos(session);
				// ToList runs while the session is open; the where and select are deferred until
				// LoadSecurityPolicyComboBox enumerates them, and they use only the in-memory
				// list.
				return from policy in policyList.ToList()
					   where policy.IsPublic == true
					   select new SecurityRole(policy.Name, "", policy.IsPublic, null, null, null, policy.Id);
			}
		}

		private string GetCustomRoleName()
		{
			// The placeholder's display name comes from the add-in localizer, keyed by the policy
			// panel's metadata ID.
			return AdministrationAddIn.Instance.Localizer[SecurityPolicyTabbedPanel.CustomPolicyNameMetadataID];
		}

		private SecurityRole GetSecurityRoleByTechnician(Technician technician)
		{
			return _securityPolicyTabbedPanel.GetSecurityRoleByTechnician(technician);
		}
		# endregion


		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion


		#region Component Designer generated code

		/// <summary>
		/// Row 0 is fixed at 45 pixels for the combo and row 1 sizes freely for the policy panel
		/// that InitPolicyPanel adds; this also wires the combo's SelectedIndexChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			MetadataLeaf metadataLeaf1 = new MetadataLeaf();
			this.securityRolesComboBox = new BrariVanLabeledComboBox();
			this.tableLayoutPanel = new TableLayoutPanel();
			this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// securityRolesComboBox
			// 
			this.securityRolesComboBox.Caption = "Security Policy:";
			this.securityRolesComboBox.DataSource = null;
			this.securityRolesComboBox.Dock = DockStyle.Fill;
			this.securityRolesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.securityRolesComboBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
			this.securityRolesComboBox.FormKey = null;
			this.securityRolesComboBox.HasPaddingForErrorIcon = true;
			this.securityRolesComboBox.Location = new System.Drawing.Point(0, 0);
			this.securityRolesComboBox.Margin = new Padding(0);
			this.securityRolesComboBox.Name = "securityRolesComboBox";
			this.securityRolesComboBox.Size = new System.Drawing.Size(229, 45);
			this.securityRolesComboBox.TabIndex = 0;
			this.securityRolesComboBox.SelectedIndexChanged += new EventHandler(this.securityRolesComboBox_SelectedIndexChanged);
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.securityRolesComboBox, 0, 0);
			this.tableLayoutPanel.Dock = DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(459, 574);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// TechnicianSecurityPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			metadataLeaf1.ComponentName = "BrariVanLabeledComboBox";
			metadataLeaf1.Id = 1033;
			metadataLeaf1.ThisComponent = this.securityRolesComboBox;
			this.MetadataIds.Add(metadataLeaf1);
			this.Name = "TechnicianSecurityPanel";
			this.Size = new System.Drawing.Size(459, 574);
			this.ConsolidateMetadataIds();
			this.tableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
