/*
 * Hosts a tabbed editor for one technician and saves it together with the technician's security
 * role. A constructor stores the technician and decides whether editing is allowed. During
 * metadata application the four tab panels are built, the security role the panel starts with is
 * recorded and the form is made read-only if needed. On save, IsFormValid asks for confirmations
 * first, then Persist writes the technician, credentials and role, and NotifyEditableObjectChanged
 * publishes the change. The guided-step handlers subscribe to that technician change event so a
 * guided task can advance once the technician is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Licensing;
using BrariVan.Application.Framework.WinForms.Common;
using AOM = BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// Also acts as a guided-step host, so a guided task can point at the general panel and then at
	/// the save button.
	/// </summary>
	public class TechnicianDialog : BrariVanDialog, IGuidedStepHost
	{
		#region ResourceIdentifiers
		/// <summary>
		/// Keys looked up through the add-in localizer for tab titles and confirmation texts, or
		/// assigned to HelpContextId by the help button handler.
		/// </summary>
		private readonly int GeneralTabTitleMetaDataID = 1007;
		private readonly int EscalationTabTitleMetaDataID = 1568;
		private readonly int NotificationTabTitleMetaDataID = 1025;
		private readonly int SecurityTabTitleMetaDataID = 1032;
		private readonly int TechnicianHelpContextId = 1051;
		private readonly int EscalateToTechnicianHelpContextId = 1052;
		private readonly int ConfirmDisconnectTechnicianTitleMetadataID = 2046;
		private readonly int ConfirmDisconnectTechnicianTextMetadataID = 2047;
		private readonly int ConfirmRemoveAdminFromSelfTitleMetadataID = 2048;
		private readonly int ConfirmRemoveAdminFromSelfTextMetadataID = 2049;
		#endregion

		#region ResourceNames
		/// <summary>
		/// Page names given to the tab pages; the help handler compares the selected page name
		/// against the escalation name.
		/// </summary>
		private readonly string techinianGeneralTabName = "generalTab";
		private readonly string techinianEscalationTabName = "escalationTab";
		private readonly string techinianNotificationTabName = "notificationTab";
		private readonly string techinianSecurityTabName = "securityTab";
		#endregion

		#region Private Members

		private Technician _technician;
		private TechnicianGeneralPanel _technicianGeneralPanel;
		private BrariVanTabPage _technicianGeneralPage;
		private TechnicianEscalationPanel _technicianEscalationPanel;
		private BrariVanTabPage _technicianEscalationPage;
		private TechnicianNotificationPanel _technicianNotificationPanel;
		private BrariVanTabPage _technicianNotificationPage;
		private TechnicianSecurityPanel _technicianSecurityPanel;
		private BrariVanTabPage _technicianSecurityPage;
		/// <summary>
		/// Non-public role the security panel held when metadata was applied; Persist deletes it if
		/// the panel ends up holding a different role.
		/// </summary>
		private SecurityRole _customSecurityRole;

		/// <summary>
		/// Set by the constructors and applied as ReadOnly in PreApplyMetadata.
		/// </summary>
		private bool _canEdit;

		#endregion

		#region Implementation of IGuidedStepHost
		void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
		{
		}

		/// <summary>
		/// Step names other than the two handled cases get a descriptor with a null anchor and the
		/// default placement. For the fill-out step, a dialog sitting less than 300 pixels from its
		/// screen's left edge is moved right; for example, X=100 on a screen starting at 0 becomes
		/// X=300.
		/// </summary>
		BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
		{
			Control anchorControl = null;
			AnchorPosition preferredPlacement = AnchorPosition.TopCenter;
			System.Drawing.Point targetOffset = System.Drawing.Point.Empty;
			BeakPosition preferredBeakLocation = BeakPosition.LeftTop;

			switch (guidedStep.FullName)
			{
				case "CreateTechnician.FillOutForm":
					anchorControl = _technicianGeneralPanel;
					preferredPlacement = AnchorPosition.TopLeft;
					preferredBeakLocation = BeakPosition.TopLeft;
					AdministrationAddIn.Instance.AdministrationModule.Events.TechnicianChange += Events_TechnicianChange;
					guidedStep.AllowManualCompletion = true;
					if (this.Location.X - Screen.FromPoint(Location).Bounds.X < 300)
						this.Location = new System.Drawing.Point(Screen.FromPoint(Location).Bounds.X + 300, this.Location.Y);
					break;
				case "CreateTechnician.ClickSaveButton":
					anchorControl = this.dialogButtonBar1.AcceptButton;
					preferredPlacement = AnchorPosition.BottomLeft;
					preferredBeakLocation = BeakPosition.BottomLeft;
					AdministrationAddIn.Instance.AdministrationModule.Events.TechnicianChange += Events_TechnicianChange;
					break;
			}

			return new BalloonDescriptor(anchorControl, preferredPlacement, targetOffset, preferredBeakLocation);
		}

		/// <summary>
		/// Drops the subscription made in RegisterStepHandlers and returns the host for what
		/// follows: this dialog after the fill-out step, the administration console after the save
		/// step, or null for other names.
		/// </summary>
		IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
		{
			IGuidedStepHost host = null;

			switch (guidedStep.FullName)
			{
				case "CreateTechnician.FillOutForm":
					AdministrationAddIn.Instance.AdministrationModule.Events.TechnicianChange -= Events_TechnicianChange;
					host = this;
					break;
				case "CreateTechnician.ClickSaveButton":
					AdministrationAddIn.Instance.AdministrationModule.Events.TechnicianChange -= Events_TechnicianChange;
					host = AdministrationConsoleShell.FindAdministrationConsole();
					break;
			}

			return host;
		}

		/// <summary>
		/// Subscribed only while one of the two create-technician steps is registered; it does
		/// nothing when no guided step is current.
		/// </summary>
		private void Events_TechnicianChange(object sender, TechnicianChangeEventArgs e)
		{
			if (GuidedTaskManager.Instance.CurrentStep != null)
			{
				switch (GuidedTaskManager.Instance.CurrentStep.FullName)
				{
					case "CreateTechnician.ClickSaveButton":
						GuidedTaskManager.Instance.CompleteCurrentStep();
						break;
					case "CreateTechnician.FillOutForm":
						GuidedTaskManager.Instance.CompleteCurrentStep(); //In case the startup task was used, this might be the page after the User Properties Page.
						GuidedTaskManager.Instance.CompleteCurrentStep(); //Otherwise this would be the page after the Technician Form.
						break;
				}
			}
		}
		#endregion

		public Technician Technician { get { return _technician; } }

		#region Direcory Importer UI stuff
		private BrariVanNoticePanel _brariVanNoticePanel;
		/// <summary>
		/// Relies on _brariVanNoticePanel already existing from InitializeComponent. When shown,
		/// the form's minimum height grows by the notice height so the tabs keep their room;
		/// otherwise the panel is hidden.
		/// </summary>
		private void InitializeDirectoryImporterNotice()
		{
			DirectoryImporterConfigurationManager DIConfig = new DirectoryImporterConfigurationManager();

			//Show the notice if the user synchonizer is licensed and enabled.
			bool isLicensed = AOM.TDE.Licensing.IsItemLicensed(LicenseItemName.UserSynchonizer) && AOM.TDE.Licensing.IsItemLicensed(LicenseItemName.UserSynchonizerService);

			if (isLicensed && DIConfig.MonitorScheduleConfiguration.IsEnabled.GetValueOrDefault(false))
				MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, this.MinimumSize.Height + _brariVanNoticePanel.Height);
			else
				_brariVanNoticePanel.Hide();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// The security panel receives _technician, so a constructor must have set it first. Pages
		/// are added in the order general, escalation, notification, security, and the general page
		/// is selected at the end.
		/// </summary>
		private void InitializeTabs()
		{
			_technicianGeneralPanel = new TechnicianGeneralPanel(this);
			string tabTitle = AdministrationAddIn.Instance.Localizer[GeneralTabTitleMetaDataID];
			_technicianGeneralPage = new BrariVanTabPage(tabTitle, techinianGeneralTabName, _technicianGeneralPanel);
			_brariVanTabControl.AddPage(_technicianGeneralPage, true);

			_technicianEscalationPanel = new TechnicianEscalationPanel(this);
			tabTitle = AdministrationAddIn.Instance.Localizer[EscalationTabTitleMetaDataID];
			_technicianEscalationPage = new BrariVanTabPage(tabTitle, techinianEscalationTabName, _technicianEscalationPanel);
			_brariVanTabControl.AddPage(_technicianEscalationPage, true);

			_technicianNotificationPanel = new TechnicianNotificationPanel(this);
			tabTitle = AdministrationAddIn.Instance.Localizer[NotificationTabTitleMetaDataID];
			_technicianNotificationPage = new BrariVanTabPage(tabTitle, techinianNotificationTabName, _technicianNotificationPanel);
			_brariVanTabControl.AddPage(_technicianNotificationPage, true);

			_technicianSecurityPanel = new TechnicianSecurityPanel(this, _technician);
			tabTitle = AdministrationAddIn.Instance.Localizer[SecurityTabTitleMetaDataID];
			_technicianSecurityPage = new BrariVanTabPage(tabTitle, techinianSecurityTabName, _technicianSecurityPanel);
			_brariVanTabControl.AddPage(_technicianSecurityPage, true);

			_brariVanTabControl.SelectedTabPage = _technicianGeneralPage;
		}


		#endregion

		#region Constructors

		/// <summary>
		/// Leaves _technician null and _canEdit false, so PreApplyMetadata makes the form
		/// read-only.
		/// </summary>
		public TechnicianDialog()
		{
			InitializeComponent();
			_brariVanTabControl.ShowTabHeader = true;
		}

		/// <summary>
		/// Existing technicians can be edited only by administrators; a new technician is always
		/// editable.
		/// </summary>
		public TechnicianDialog(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
			: base(editableObject, editableObjectChangeType)
		{
			_technician = (Technician)editableObject;

			InitializeComponent();
			_brariVanTabControl.ShowTabHeader = true;

			_canEdit = AOM.TDE.Security.IsAdministrator() || 
						editableObjectChangeType == EditableObjectChangeType.New;
		}

		/// <summary>
		/// The session-based constructor always allows editing.
		/// </summary>
		public TechnicianDialog(IEditableObject editableObject, DBSession dbSession)
			: base(editableObject, dbSession)
		{
			_technician = (Technician)editableObject;

			InitializeComponent();
			_brariVanTabControl.ShowTabHeader = true;

			_canEdit = true;
		}

		#endregion

		#region TrakItForm Overrides

		/// <summary>
		/// Tabs must be built before SecurityRole is read, because that property delegates to the
		/// security panel.
		/// </summary>
		protected override void PreApplyMetadata()
		{
			base.PreApplyMetadata();
			InitializeTabs();
			InitializeDirectoryImporterNotice();

			_customSecurityRole = null;

			if (!SecurityRole.IsPublic)
				_customSecurityRole = SecurityRole;

			// disable all controls if we don't have permission
			ReadOnly = !_canEdit;
		}

		/// <summary>
		/// The metadata-supplied title is used as a format string, so a {0} in it becomes the
		/// technician's name.
		/// </summary>
		protected override void PostApplyMetadata()
		{
			base.PostApplyMetadata();

			//Setup dialog title with the technician's name
			Text = string.Format(Text, _technician.Name);
		}

		/// <summary>
		/// Checks short-circuit: cancelling the disconnect prompt skips the admin prompt and base
		/// validation, and the save does not go ahead.
		/// </summary>
		protected override bool IsFormValid()
		{
			bool valid = true;

			// if we are disabling the tech confirm
			if (_technicianGeneralPanel.ShouldDisconnectTechnician)
				valid = ConfirmDisconnectTechnician();

			// don't let tech remove admin role if they have it
			if (valid && TechHasRemovedAdmin())
				valid = ConfirmRemoveAdminFromSelf();

			return valid && base.IsFormValid();
		}


		bool IsCurrentTech()
		{
			return _technicianGeneralPanel.IsCurrentTech();
		}

		/// <summary>
		/// True only when the edited technician is the current user, who now has administrator
		/// rights, and the role on the form no longer allows administrator security.
		/// </summary>
		private bool TechHasRemovedAdmin()
		{
			if (!IsCurrentTech())
				return false;

			bool hasAdmin = AOM.TDE.Security.IsAdministrator();
			bool formHasAdmin = _technicianSecurityPanel.SecurityRole.GetPermissions(AdministrationSecurableOperations.AdministratorSecurity) == SecurableOperationPermission.Allow;

			return hasAdmin && !formHasAdmin;
		}

		/// <summary>
		/// Reads through to the security panel, so it reflects whatever role the user picked on
		/// that tab.
		/// </summary>
		private SecurityRole SecurityRole
		{
			get { return _technicianSecurityPanel.SecurityRole; }
		}

		#region Dialog Confirmation Methods

		/// <summary>
		/// Only OK counts as confirmation; Cancel or closing the box returns false.
		/// </summary>
		private bool ConfirmDialog(string title, string text)
		{
			DialogResult result = AOM.TDE.ShowDialog(text, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

			return result == DialogResult.OK;
		}

		/// <summary>
		/// The localized text receives the technician name as {0} and, as {1}, the computer of the
		/// first session, or "?" when there are no sessions.
		/// </summary>
		private bool ConfirmDisconnectTechnician()
		{
			string title = AdministrationAddIn.Instance.Localizer[ConfirmDisconnectTechnicianTitleMetadataID];
			string text = AdministrationAddIn.Instance.Localizer[ConfirmDisconnectTechnicianTextMetadataID];
			string computerName = "?";

			if (_technician.UserSessions.Count > 0)
				computerName = _technician.UserSessions[0].ComputerName;

			text = string.Format(text, _technician.Name, computerName);

			return ConfirmDialog(title, text);
		}

		private bool ConfirmRemoveAdminFromSelf()
		{
			string title = AdministrationAddIn.Instance.Localizer[ConfirmRemoveAdminFromSelfTitleMetadataID];
			string text = AdministrationAddIn.Instance.Localizer[ConfirmRemoveAdminFromSelfTextMetadataID];

			return ConfirmDialog(title, text);
		}

		#endregion

		/// <summary>
		/// Publishes a TechnicianChangeEventArgs carrying the technician and change type through
		/// the administration module events after the base notification.
		/// </summary>
		public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
		{
			base.NotifyEditableObjectChanged(editableObjectChangeType);
			TechnicianChangeEventArgs eventArgs = new TechnicianChangeEventArgs(_technician, editableObjectChangeType);
			AdministrationAddIn.Instance.AdministrationModule.Events.TechnicianChanged(this, eventArgs);
		}

		/// <summary>
		/// Order matters: the technician is stored before it is added to the role, so the role
		/// update can refer to it. A role with Id zero or less is added, otherwise updated. The
		/// session disconnect runs only after the role is saved. If the original custom role had Id
		/// 12 and the panel now holds role 3, role 12 is deleted.
		/// </summary>
		public override void Persist()
		{
			base.Persist();
			AdministrationAddIn.Instance.AdministrationModule.Service.PersistTechnician(base.DBSession, _technician, _technicianGeneralPanel.GetSelectedLicenseType());
			_technicianGeneralPanel.PersistWindowsAuthCredentials();

			SecurityRole role = SecurityRole;

			if (! role.Technicians.Contains(_technician))
				role.Technicians.Add(_technician);

			using (Security secMgr = SecurityFactory.GetInstance())
			{
				if (role.Id <= 0)
					secMgr.AddRole(base.DBSession, AOM.TDE.Credentials, role);
				else
					secMgr.UpdateRole(base.DBSession, AOM.TDE.Credentials, role);

				if (_technicianGeneralPanel.ShouldDisconnectTechnician)
					_technicianGeneralPanel.DisconnectTechnicianSession(_technician);

				// clean up role if we added role specifically for this tech
				if (_customSecurityRole != null && _customSecurityRole.Id != SecurityRole.Id)
					secMgr.DeleteRole(base.DBSession, AOM.TDE.Credentials, _customSecurityRole);
			}
		}

		/// <summary>
		/// Error codes the base dialog reports when saving or closing fails.
		/// </summary>
		protected override ErrorCode SaveErrorCode
		{
			get { return AdministrationModuleErrorCode.SaveTechnicianDialog; }
		}

		protected override ErrorCode CloseErrorCode
		{
			get { return AdministrationModuleErrorCode.CloseTechnicianDialog; }
		}

		#endregion Overrides

		#region Events

		private void dialogButtonBar1_AcceptButtonClick(object sender, EventArgs e)
		{
			SaveAndClose();
		}

		private void dialogButtonBar1_CancelButtonClick(object sender, EventArgs e)
		{
			CancelAndClose();
		}

		/// <summary>
		/// The escalation page gets its own help context; every other page uses the general
		/// technician help context.
		/// </summary>
		private void dialogButtonBar1_HelpButtonClick(object sender, EventArgs e)
		{
			if( _brariVanTabControl.SelectedTabPage.Name.Equals(techinianEscalationTabName))
			{
				HelpContextId = EscalateToTechnicianHelpContextId;
			}
			else
			{
				 HelpContextId = TechnicianHelpContextId;
			}

			Help();
		}
		#endregion


		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes designer components before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Builds a three-row table: notice on top at its natural height, the tab control filling
		/// the middle, the button bar at the bottom. ShowTabHeader is turned back on by every
		/// constructor right after this runs. Metadata leaves and containers link components to
		/// metadata ids for localization.
		/// </summary>
		private void InitializeComponent()
		{
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this._brariVanNoticePanel = new BrariVan.Application.Framework.WinForms.Common.BrariVanNoticePanel();
			this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._brariVanTabControl = new BrariVanTabControl();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _brariVanNoticePanel
			// 
			this._brariVanNoticePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._brariVanNoticePanel.AutoSize = true;
			this._brariVanNoticePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._brariVanNoticePanel.CausesValidation = false;
			this._brariVanNoticePanel.Location = new System.Drawing.Point(0, 0);
			this._brariVanNoticePanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			metadataLeaf1.ComponentName = "noticeText";
			metadataLeaf1.Id = 7046;
			this._brariVanNoticePanel.MetadataIds.Add(metadataLeaf1);
			this._brariVanNoticePanel.Name = "_brariVanNoticePanel";
			this._brariVanNoticePanel.noticeFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			this._brariVanNoticePanel.Size = new System.Drawing.Size(479, 34);
			this._brariVanNoticePanel.TabIndex = 2;
			this._brariVanNoticePanel.Text = "Directory Importer Notice";
			this._brariVanNoticePanel.ConsolidateMetadataIds();
			// 
			// dialogButtonBar1
			// 
			this.dialogButtonBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dialogButtonBar1.AutoSize = true;
			this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar1.FormDefaultButtons = true;
			this.dialogButtonBar1.Location = new System.Drawing.Point(0, 704);
			this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf2.ComponentName = "helpButton";
			metadataLeaf2.Id = 1004;
			metadataLeaf3.ComponentName = "cancelButton";
			metadataLeaf3.Id = 1006;
			metadataLeaf4.ComponentName = "acceptButton";
			metadataLeaf4.Id = 1005;
			this.dialogButtonBar1.MetadataIds.Add(metadataLeaf2);
			this.dialogButtonBar1.MetadataIds.Add(metadataLeaf3);
			this.dialogButtonBar1.MetadataIds.Add(metadataLeaf4);
			this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar1.Name = "dialogButtonBar1";
			this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
			this.dialogButtonBar1.Size = new System.Drawing.Size(560, 45);
			this.dialogButtonBar1.TabIndex = 0;
			this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.dialogButtonBar1_HelpButtonClick);
			this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar1_AcceptButtonClick);
			this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.dialogButtonBar1_CancelButtonClick);
			this.dialogButtonBar1.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this._brariVanTabControl, 0, 1);
			this.tableLayoutPanel.Controls.Add(this._brariVanNoticePanel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.dialogButtonBar1, 0, 2);
			this.tableLayoutPanel.Location = new System.Drawing.Point(8, 9);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(560, 764);
			this.tableLayoutPanel.TabIndex = 0;
			this.tableLayoutPanel.AutoScroll = true;
			this.tableLayoutPanel.Dock = DockStyle.Fill;
			// 
			// _brariVanTabControl
			// 
			this._brariVanTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._brariVanTabControl.AutoSaveSettings = false;
			this._brariVanTabControl.BackColor = System.Drawing.Color.Transparent;
			this._brariVanTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._brariVanTabControl.Location = new System.Drawing.Point(0, 34);
			this._brariVanTabControl.Margin = new System.Windows.Forms.Padding(0);
			this._brariVanTabControl.Name = "_brariVanTabControl";
			this._brariVanTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
			this._brariVanTabControl.ShowTabHeader = false;
			this._brariVanTabControl.Size = new System.Drawing.Size(560, 570);
			this._brariVanTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this._brariVanTabControl.TabIndex = 1;
			this._brariVanTabControl.TabSelectionMenuVisible = false;
			this._brariVanTabControl.UserSettingsKey = "";
			this._brariVanTabControl.UseUserSettings = false;
			// 
			// TechnicianDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(572, 670);
			this.Controls.Add(this.tableLayoutPanel);
			this.FormMetadataId = 1003;
			this.HelpContextId = 1051;
			metadataContainer1.ComponentName = "BrariVanNoticePanel";
			metadataContainer1.MetadataIds.Add(metadataLeaf1);
			metadataContainer1.ThisComponent = this._brariVanNoticePanel;
			metadataContainer2.ComponentName = "DialogButtonBar";
			metadataContainer2.MetadataIds.Add(metadataLeaf2);
			metadataContainer2.MetadataIds.Add(metadataLeaf3);
			metadataContainer2.MetadataIds.Add(metadataLeaf4);
			metadataContainer2.ThisComponent = this.dialogButtonBar1;
			this.MetadataIds.Add(metadataContainer1);
			this.MetadataIds.Add(metadataContainer2);
			this.MinimumSize = new System.Drawing.Size(506, 652);
			this.Name = "TechnicianDialog";
			this.Padding = new System.Windows.Forms.Padding(8, 9, 8, 6);
			this.Text = "TechnicianDialog";
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.Configuration.IPersistComponentSettings)(this._brariVanTabControl)).LoadComponentSettings();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Created in InitializeComponent, which every constructor calls before other setup.
		/// </summary>
		private TableLayoutPanel tableLayoutPanel;
		private DialogButtonBar dialogButtonBar1;
		private BrariVanTabControl _brariVanTabControl;
	}
}
