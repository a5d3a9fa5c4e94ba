/*
 * Hosts the create/edit dialog for a User: the constructor works out whether the user may edit,
 * and PreApplyMetadata later builds the General, Self-Service and Graphic tabs plus any pages from
 * the module's user editor page registry. Saving persists the user first, then dirty editor pages,
 * the picture and the self-service settings. As a guided-step host it places balloons for the
 * CreateRequestor steps and wires temporary handlers that complete or cancel the step when the tab
 * changes or a user change is raised. Every handler added in RegisterStepHandlers is removed by
 * the matching case in UnregisterStepHandlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration.DirectoryImporterObjects;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// Provides the ability to create and edit User entities.
	/// </summary>
	public partial class UserDialog : BrariVanDialog, IGuidedStepHost
	{
		/// <summary>
		/// Localizer keys for the built-in tab captions, resolved in LoadAllTabPages.
		/// </summary>
		private const int GeneralTabCaptionId = 940;
		private const int SelfServiceTabCaptionId = 6104;
		private const int GraphicTabCaptionId = 955;
		private const string GeneralTabName = "generalTab";
		private const string SelfServiceTabName = "selfServiceTab";
		private const string GraphicTabName = "graphicTab";
		/// <summary>
		/// Compared with each registered page's PageName to choose the starting tab when
		/// SelectCourseHistoryTabOnStartup is set.
		/// </summary>
		private const string CourseHistoryTabName = "courseHistoryTab";

		private UserGraphicPanel _userGraphicPanel;
		private UserWebAccessPanel _userWebAccessPanel;
		private UserGeneralPanel _userGeneralPanel;
		private User _user;
		private BrariVanTabPage _userGeneralPage;
		private BrariVanTabPage _userSelfServicePage;
		private BrariVanTabPage _userGraphicPage;
		/// <summary>
		/// Index selected once all pages are loaded; stays 0 (the General tab) unless
		/// LoadRegisteredTabs changes it.
		/// </summary>
		private int startingTabPosition = 0;
		/// <summary>
		/// Computed in the constructor and applied to ReadOnly there and again in PreApplyMetadata,
		/// after the pages exist.
		/// </summary>
		private bool _canEdit = true;
		private bool _selectCourseHistoryTabOnStartup = false;

		#region IGuidedStepHost Members

		void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
		{
		}
		/// <summary>
		/// For a step name not listed, the balloon descriptor has a null anchor, BottomLeft
		/// position, zero offset and LeftBottom beak.
		/// </summary>
		BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
		{
			Control anchor = null;
			AnchorPosition anchorPosition = AnchorPosition.BottomLeft;
			Point anchorOffset = Point.Empty;
			BeakPosition beakPosition = BeakPosition.LeftBottom;

			switch (guidedStep.FullName)
			{
				case "CreateRequestor.FillOutGeneralTab":
					anchor = _brariVanTabControl;
					anchorPosition = AnchorPosition.TopCenter;
					beakPosition = BeakPosition.TopCenter;
					anchorOffset = new Point(0, 10);

					// Keeps the dialog at least 300 px from its screen's left edge; e.g. screen X
					// 0 and dialog X 120 moves the dialog to X 300, Y unchanged.
					Screen screen = Screen.FromPoint(this.Location);
					if ((Location.X - screen.Bounds.X) < 300)
						this.Location = new Point(screen.Bounds.X + 300, Location.Y);

					// Lets a switch to the self-service page complete this step; the subscription
					// is removed in UnregisterStepHandlers.
					_brariVanTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(brariVanTabControl_SelectedPageChanged);
					break;

				case "CreateRequestor.ClickWindowsAuthCheckBox":
				case "CreateRequestor.EnterLoginName":
					_brariVanTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(brariVanTabControl_SelectedPageChanged);
					// Balloon placement for these steps comes from the web access panel, but the
					// tab handler is still needed so leaving the self-service page cancels the
					// task.
					return ((IGuidedStepHost)_userWebAccessPanel).RegisterStepHandlers(guidedStep);

				case "CreateRequestor.ClickSaveButton":
					anchor = dialogButtonBar.AcceptButton;
					// The step completes when the module raises UserChange, handled in
					// Events_UserChange.
					AdministrationAddIn.Instance.AdministrationModule.Events.UserChange += new EventHandler<UserChangeEventArgs>(Events_UserChange);					
					anchorPosition = AnchorPosition.CenterLeft;
					beakPosition = BeakPosition.RightCenter;
					break;
			}

			return new BalloonDescriptor(anchor, anchorPosition, anchorOffset, beakPosition);
		}
		/// <summary>
		/// Returns the host for what follows: this dialog, whatever the web access panel returns,
		/// or the administration console; null for unlisted steps.
		/// </summary>
		IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
		{
			IGuidedStepHost guidedStepHost = null;

			switch (guidedStep.FullName)
			{
				case "CreateRequestor.FillOutGeneralTab":
					// Removing with a new delegate works because delegate equality compares target
					// and method, not the instance.
					_brariVanTabControl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(brariVanTabControl_SelectedPageChanged);
					guidedStepHost = this;
					break;

				case "CreateRequestor.ClickWindowsAuthCheckBox":
				case "CreateRequestor.EnterLoginName":
					_brariVanTabControl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(brariVanTabControl_SelectedPageChanged);
					guidedStepHost = ((IGuidedStepHost)_userWebAccessPanel).UnregisterStepHandlers(guidedStep); 
					break;

				case "CreateRequestor.ClickSaveButton":
					AdministrationAddIn.Instance.AdministrationModule.Events.UserChange -= new EventHandler<UserChangeEventArgs>(Events_UserChange);
					guidedStepHost = AdministrationConsoleShell.FindAdministrationConsole();
					break;
			}

			return guidedStepHost;
		}

		/// <summary>
		/// Only the ClickSaveButton step reacts; user changes during any other step, or with no
		/// current step, are ignored.
		/// </summary>
		void Events_UserChange(object sender, UserChangeEventArgs e)
		{
			if (GuidedTaskManager.Instance.CurrentStep!=null)
			{
				switch(GuidedTaskManager.Instance.CurrentStep.FullName)
				{
					case "CreateRequestor.ClickSaveButton":
						GuidedTaskManager.Instance.CompleteCurrentStep();
						break;
				}
			}
		}

		void brariVanTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			if (GuidedTaskManager.Instance.CurrentStep!=null)
			{
				switch (GuidedTaskManager.Instance.CurrentStep.FullName)
				{
					case "CreateRequestor.FillOutGeneralTab":
						if (e.Page == _userSelfServicePage)
						{
							GuidedTaskManager.Instance.CompleteCurrentStep();
							return;
						}
						break;

					case "CreateRequestor.ClickWindowsAuthCheckBox":
					case "CreateRequestor.EnterLoginName":
						// During these two steps, moving off the self-service page cancels the
						// whole task, not just the step.
						if (e.Page != _userSelfServicePage)
							GuidedTaskManager.Instance.CancelCurrentTask();
						break;
				}
			}
		}

		#endregion

		public bool SelectCourseHistoryTabOnStartup
		{
			get
			{
				return _selectCourseHistoryTabOnStartup;
			}
			set
			{
				_selectCourseHistoryTabOnStartup = value;
			}
		}

		/// <summary>
		/// Gets the user that is being edited.
		/// </summary>
		/// <value>The user.</value>
		public User User
		{
			get { return _user; }
		}
		
    /// <summary>
    /// The notice stays visible only when both user synchronizer license items are present and the
    /// monitor schedule is enabled; then the minimum height grows by the panel height, e.g. 506x550
    /// with a 34 px panel becomes 506x584.
    /// </summary>
    private void InitializeDirectoryImporterNotice()
    {
      DirectoryImporterConfigurationManager configManager = new DirectoryImporterConfigurationManager();
      bool isUserSyncLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.UserSynchonizer) && TDE.Licensing.IsItemLicensed(LicenseItemName.UserSynchonizerService);
      if (isUserSyncLicensed)
      {
        if (configManager.MonitorScheduleConfiguration.IsEnabled == true)
          //enlarging the minimum size to accommodate the notice box.
          MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, this.MinimumSize.Height + _brariVanNoticePanel.Height);
        else
          _brariVanNoticePanel.Hide();
      }
      else
        _brariVanNoticePanel.Hide();
    }

		public UserDialog(User User, EditableObjectChangeType editableObjectChangeType)
			: base(User, editableObjectChangeType)
		{
			_user = User;
			//Create the controls

			InitializeComponent();

      InitializeDirectoryImporterNotice();

			//Show page headers by default
			_brariVanTabControl.ShowTabHeader = true;

			// base.Name is the form Name assigned in InitializeComponent.
			AdministrationAddIn.Instance.AdministrationModule.Events.EditorPageLoading(this,
				new EditorPageLoadEventArgs(base.Name));

			// Editing is allowed for administrators, users authorized for on-the-fly user
			// creation, or when the dialog is opened in Select mode.
			_canEdit = TDE.Security.IsAdministrator()
				|| TDE.Security.IsAuthorizedForExecution(AdministrationSecurableOperations.AddOnTheFlyUser)
				|| editableObjectChangeType == EditableObjectChangeType.Select;

			ReadOnly = !_canEdit;
		}

		protected override void PreApplyMetadata()
		{
			base.PreApplyMetadata();

			// Tab pages are created here, so they do not exist yet when the constructor finishes.
			LoadAllTabPages();

			ReadOnly = !_canEdit;
		}

		/// <summary>
		/// Selection must come after LoadRegisteredTabs, since that call can change
		/// startingTabPosition.
		/// </summary>
		private void LoadAllTabPages()
		{

			_userGeneralPanel = new UserGeneralPanel(this);
			string tabCaption = AdministrationAddIn.Instance.Localizer[GeneralTabCaptionId];
			_userGeneralPage = new BrariVanTabPage(tabCaption, GeneralTabName, _userGeneralPanel);
			_brariVanTabControl.AddPage(_userGeneralPage, true);

			_userWebAccessPanel = new UserWebAccessPanel(this);
			tabCaption = AdministrationAddIn.Instance.Localizer[SelfServiceTabCaptionId];
			_userSelfServicePage = new BrariVanTabPage(tabCaption, SelfServiceTabName, _userWebAccessPanel);
			_brariVanTabControl.AddPage(_userSelfServicePage, true);

			_userGraphicPanel = new UserGraphicPanel(this);
			tabCaption = AdministrationAddIn.Instance.Localizer[GraphicTabCaptionId];
			_userGraphicPage = new BrariVanTabPage(tabCaption, GraphicTabName, _userGraphicPanel);
			_brariVanTabControl.AddPage(_userGraphicPage, true);
			
			LoadRegisteredTabs();

			_brariVanTabControl.SelectedTabPageIndex = startingTabPosition;
		}

		private void LoadRegisteredTabs()
		{
			// Each registered page is bound to the edited user, appended, then moved to its
			// declared PositionIndex.
			foreach (IEditorPage editorPage in AdministrationAddIn.Instance.AdministrationModule.UserEditorPageRegistry)
			{
				editorPage.EntityObject = _user;
				// Registered pages must supply a BrariVanPanel, or this cast throws.
				BrariVanPanel panel = (BrariVanPanel)editorPage.UserControl;
				panel.ParentBrariVanForm = this;
				BrariVanTabPage newTabPage = new BrariVanTabPage(editorPage.LocalizedPageName, editorPage.PageName, panel);
				_brariVanTabControl.AddPage(newTabPage, true);
				_brariVanTabControl.MovePage(editorPage.PositionIndex, newTabPage);
				// If several registered pages share the course history name, the last one's
				// position wins.
				if (SelectCourseHistoryTabOnStartup)
				{
					if (editorPage.PageName.Equals(CourseHistoryTabName))
					{
						startingTabPosition = editorPage.PositionIndex;
					}
				}
			}

		}

		/// <summary>
		/// A read-only dialog skips base.Save but still saves dirty editor pages, wrapping any
		/// failure in an ApplicationErrorException with SaveErrorCode.
		/// </summary>
		public override bool Save()
		{
			if (ReadOnly)
			{
				try
				{
					PersistEditorPages();
				}
				catch (Exception exception)
				{
					throw new ApplicationErrorException(exception, SaveErrorCode);
				}

				return true;
			}

			return base.Save();
		}

		/// <summary>
		/// Persists the user, the registered editor pages, the picture and the self-service settings.
		/// </summary>
		public override void Persist()
		{
			base.Persist();

			// The user is persisted before the editor pages, picture and self-service settings,
			// all in the same DBSession.
			AdministrationAddIn.Instance.AdministrationModule.Service.PersistUser(DBSession, _user);

			// Must be done after User is saved.
			PersistEditorPages();

			_userGraphicPanel.PersistImage();

			_userWebAccessPanel.PersistSelfService();
		}

		/// <summary>
		/// Only pages whose content implements IEditorPage and reports IsDirty are saved; others
		/// are skipped.
		/// </summary>
		private void PersistEditorPages()
		{
			foreach (BrariVanTabPage brariVanTabPage in _brariVanTabControl.AvailableTabPages)
			{
				if (brariVanTabPage.PageContent is IEditorPage)
				{
					IEditorPage editorPage = brariVanTabPage.PageContent as IEditorPage;

					if (editorPage.IsDirty)
					{
						editorPage.Save(DBSession);
					}
				}
			}
		}

		public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
		{
			// After base notification, the module's UserChanged event is raised with the user and
			// change type.
			base.NotifyEditableObjectChanged(editableObjectChangeType);
			UserChangeEventArgs e = new UserChangeEventArgs(_user, editableObjectChangeType );
			AdministrationAddIn.Instance.AdministrationModule.Events.UserChanged(this, e);
		}

		private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
		{
			CancelAndClose();
		}

		private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
		{
			SaveAndClose();
		}

		private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
		{
			Help();
		}

		/// <summary>
		/// Error codes used by the base class when saving or closing this dialog fails.
		/// </summary>
		protected override BrariVan.Framework.ErrorHandling.ErrorCode SaveErrorCode
		{
			get { return AdministrationModuleErrorCode.SaveUserDialog; }
		}

		protected override BrariVan.Framework.ErrorHandling.ErrorCode CloseErrorCode
		{
			get { return AdministrationModuleErrorCode.CloseUserDialog; }
		}
	}
}
