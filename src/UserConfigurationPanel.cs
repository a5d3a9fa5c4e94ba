/*
 * Shows the TIUSER table in the base configuration grid, built only through the CreateInstance
 * factory because the constructor is private. When the WebEndUsers license is present, it also
 * adds a self-service license chart above the grid and license items to the grid's context menu.
 * Each time the menu opens, the items adapt to the selection count. For a single row the user is
 * loaded and their license state is stored in _singleUserLicenseState, which the parent item's
 * click then inverts. For several rows, include and exclude sub-items apply one state to all
 * selected users. Add, edit, delete and grid data changes each refresh the chart, and the panel
 * also acts as a guided-step host for one add-button step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Extends <see cref="BaseDataConfigurationPanel"/> to provide an interface for working with the <see cref="Requestor"/> entity.
    /// </summary>
    [System.ComponentModel.DesignerCategory("Code")]
    public class UserConfigurationPanel : BaseDataConfigurationPanel, IGuidedStepHost
    {
        #region Constants

        /// <summary>
        /// Label ids resolved through the add-in localizer. They supply the table title, the
        /// single-entity name, and the captions of the context menu items and the chart group box.
        /// </summary>
        private const int UserTableMetadataId = 2737;
        private const int UserTableSingleMetadataId = 2759;
        /// <summary>
        /// Help context id handed to the base panel.
        /// </summary>
        private const int UserBaseDataConfigurationPanelHelpContextId = 9;
        private const int ChangeLicenseMenuItemMetadataId = 7134;
        private const int LicenseTypeParentMenuItemMetadataId = 7135;
        private const int IncludeInSelfServiceMenuItemMetadataId = 7136;
        private const int ExcludeFromSelfServiceMenuItemMetadataId = 7137;
        private const int LicenseChartGroupBoxTitleMetadataId = 6965;

        /// <summary>
        /// Source table of the grid view. The hidden and default fields set in CreateInstance are
        /// columns of it.
        /// </summary>
        private const string UserTableName = "TIUSER";
        /// <summary>
        /// Primary key column. Selected rows are read through it and cast to int, so every row must
        /// hold an int in this column.
        /// </summary>
        private const string UserId = "USERID";
        private const string UserGetMethodName = "GetUser";
        /// <summary>
        /// View key assigned in the constructor.
        /// </summary>
        private const string UserViewKey = "BaseDataGrid.User";

        #endregion

        /// <summary>
        /// These license controls are created only when WebEndUsers is licensed and stay null
        /// otherwise. RefreshLicenseGrid and the menu Opened handler test for null before using
        /// them.
        /// </summary>
        private BrariVanToolStripMenuItem _licenseTypeToolStripMenuItem;
        private ToolStripItem _includeSelfServiceToolStripItem;
        private ToolStripItem _excludeSelfServiceToolStripItem;
        /// <summary>
        /// Set only by the single-row branch of the Opened handler and read by
        /// licenseTypeToolStripMenuItem_Click. The click therefore uses the value loaded at the
        /// last menu opening.
        /// </summary>
        private Boolean _singleUserLicenseState;
        private BrariVanGroupBox _licenseGroupBox;
        private LicenseChartControl _licenseChartSelfService;

        /// <summary>
        /// Creates an instance of the <see cref="UserConfigurationPanel"/> class.
        /// </summary>
        /// <returns>A new <see cref="UserConfigurationPanel"/></returns>
        public static UserConfigurationPanel CreateInstance()
        {
            // Define the view to use for the User grid.
            ViewDefinition view = new ViewDefinition();
            view.TableName = UserConfigurationPanel.UserTableName;
            // These columns are listed as hidden for the grid view, and LOGIN is added as the only
            // default field.
            view.HiddenFields.Add(new FieldObject("PASSWORD"));
            view.HiddenFields.Add(new FieldObject("PASSWORDFLAGS"));
            view.HiddenFields.Add(new FieldObject("SID"));
            view.HiddenFields.Add(new FieldObject("COMPFLAG"));
            view.HiddenFields.Add(new FieldObject("SessionId"));
            view.HiddenFields.Add(new FieldObject("EMPLOYEE_ID"));
            view.HiddenFields.Add(new FieldObject("IMAGEPATH"));
            view.DefaultFields.Add(new FieldObject("LOGIN"));

            // Define the add command to use for adding new users.
            NewUserCommand addUserCommand = (NewUserCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewUser"];

            // The panel name string passed here is the same one GetDescriptor uses.
            return new UserConfigurationPanel("UserBaseDataConfigurationPanel",
                                                     AdministrationAddIn.Instance.Localizer.GetLabelLocalized(UserConfigurationPanel.UserTableMetadataId),
                                                     AdministrationAddIn.Instance.Localizer.GetLabelLocalized(UserConfigurationPanel.UserTableSingleMetadataId),
                                                     view,
                                                     addUserCommand,
                                                     (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenUser"],
                                                     (DeleteBaseDataCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["DeleteUserCommand"],
                                                     UserConfigurationPanel.UserId,
                                                     Resources.Users_48x48,
                                                     Resources.user_16,
                                                     UserConfigurationPanel.UserBaseDataConfigurationPanelHelpContextId);
        }

        private UserConfigurationPanel(String name, String title, String entity, ViewDefinition viewDefinition, CreateEntityCommand addCommand, OpenLookupTableEntityCommand editCommand, DeleteBaseDataCommand deleteCommand, String primaryKeyField, Image largeImage, Icon smallIcon, int helpContextId) :
            base(name,
                 title,
                 entity,
                 viewDefinition,
                 addCommand,
                 editCommand,
                 deleteCommand,
                 primaryKeyField,
                 largeImage,
                 smallIcon,
                 helpContextId)
        {
            // Multi-select lets changeSelfServiceLicenseHandler act on several users in one call.
            // It also makes the more-than-one branch of the Opened handler reachable.
            baseDataGrid.MultiSelect = true;
            this.ViewKey = UserViewKey;
            // Both setup steps check the WebEndUsers license on their own. Without it neither step
            // creates license controls, and the Opened handler then returns at once.
            this.SetupDirectoryImporterChart();
            this.SetupContextMenuItems();
            // While subscribed, the module's event holds a reference to this panel, so Dispose
            // removes this handler.
            AdministrationAddIn.Instance.AdministrationModule.Events.DirectoryImportComplete += new EventHandler<EventArgs>(this.OnDirectoryImportComplete);
        }

        /// <summary>
        /// Handles the DirectoryImportComplete event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void OnDirectoryImportComplete(object sender, EventArgs e)
        {
            // Only the grid is reloaded here; this handler does not call RefreshLicenseGrid.
            baseDataGrid.RefreshData(true);
        }

        /// <summary>
        /// Raises the <see cref="BaseDataConfigurationPanel.AddCommandExecuted"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="CommandExecutionEventArgs"/> that contains the event data.</param>
        protected override void OnAddCommandExecuted(object sender, CommandExecutionEventArgs e)
        {
            // Base handling runs first and the chart is refreshed afterwards. The same order is
            // used for edit, delete and grid data changes, so the chart is refreshed after each of
            // them.
            base.OnAddCommandExecuted(sender, e);
            this.RefreshLicenseGrid();
        }

        /// <summary>
        /// Raises the <see cref="BaseDataConfigurationPanel.EditCommandExecuted"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="CommandExecutionEventArgs"/> that contains the event data.</param>
        protected override void OnEditCommandExecuted(object sender, CommandExecutionEventArgs e)
        {
            base.OnEditCommandExecuted(sender, e);
            this.RefreshLicenseGrid();
        }

        /// <summary>
        /// Raises the <see cref="BaseDataConfigurationPanel.DeleteCommandExecuted"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="CommandExecutionEventArgs"/> that contains the event data.</param>
        protected override void OnDeleteCommandExecuted(object sender, CommandExecutionEventArgs e)
        {
            base.OnDeleteCommandExecuted(sender, e);
            this.RefreshLicenseGrid();
        }

        /// <summary>
        /// Raises the <see cref="GridDataChanged"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="GridDataChangedEventArgs"/> that contains the event data.</param>
        protected override void OnGridDataChanged(object sender, GridDataChangedEventArgs e)
        {
            base.OnGridDataChanged(sender, e);
            this.RefreshLicenseGrid();
        }

        /// <summary>
        /// Releases the unmanaged resources used by this <see cref="UserConfigurationPanel"/> and its
        /// child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the handler with a new delegate instance, which matches the earlier
                // subscription because delegate equality compares target and method.
                AdministrationAddIn.Instance.AdministrationModule.Events.DirectoryImportComplete -= new EventHandler<EventArgs>(this.OnDirectoryImportComplete);
            }

            base.Dispose(disposing);
        }

        private void SetupDirectoryImporterChart()
        {
            // Without the WebEndUsers license no chart or group box is built, and both fields stay
            // null.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.WebEndUsers))
            {
                this._licenseChartSelfService = new LicenseChartControl();

                this._licenseGroupBox = new BrariVanGroupBox();
                this._licenseGroupBox.AutoSize = true;
                this._licenseGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this._licenseGroupBox.Controls.Add(this._licenseChartSelfService);
                this._licenseGroupBox.Dock = DockStyle.Top;
                this._licenseGroupBox.Location = new Point(0, 0);
                this._licenseGroupBox.Padding = new Padding(10);
                this._licenseGroupBox.Name = "_licenseGroupBox";
                this._licenseGroupBox.Size = new Size(457, 250);
                this._licenseGroupBox.TabIndex = 0;
                this._licenseGroupBox.TabStop = false;
                // Caption is localized from the group box title label id.
                this._licenseGroupBox.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LicenseChartGroupBoxTitleMetadataId);

                this._licenseChartSelfService.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this._licenseChartSelfService.Dock = DockStyle.Top;
                // Chart type is fixed to WebEndUser, and the license name is hidden on the next
                // line.
                this._licenseChartSelfService.LicenseChartType = LicenseTypeValue.WebEndUser;
                this._licenseChartSelfService.LicenseNameVisible = false;
                this._licenseChartSelfService.Location = new Point(0, 38);
                this._licenseChartSelfService.Margin = new Padding(0);
                this._licenseChartSelfService.Name = "_licenseChartSelfService";
                this._licenseChartSelfService.Size = new Size(457, 64);
                this._licenseChartSelfService.TabIndex = 0;
                this._licenseChartSelfService.TabStop = false;

                // The group box is docked to the top of this panel.
                this.Controls.Add(this._licenseGroupBox);
                // The grid gets 15 pixels of top padding only when the chart is present.
                baseDataGrid.Padding = new Padding(0, 15, 0, 0);
            }
        }

        private void SetupContextMenuItems()
        {
            ILocalizer localizer = AdministrationAddIn.Instance.Localizer;

            // The Opened handler is attached in every case and returns early when the license item
            // was never created.
            baseDataGrid.ContextMenuStrip.Opened += new EventHandler(this.baseDataGridContextMenuStrip_Opened);

            if (TDE.Licensing.IsItemLicensed(LicenseItemName.WebEndUsers))
            {
                // The separator and license items are appended after whatever items the grid's
                // menu already holds.
                baseDataGrid.ContextMenuStrip.Items.Add(new System.Windows.Forms.ToolStripSeparator());

                this._licenseTypeToolStripMenuItem = new BrariVanToolStripMenuItem(localizer.GetLabelLocalized(LicenseTypeParentMenuItemMetadataId));
                // Clicking the parent item toggles one user's license; see
                // licenseTypeToolStripMenuItem_Click.
                this._licenseTypeToolStripMenuItem.Click += new System.EventHandler(this.licenseTypeToolStripMenuItem_Click);
                baseDataGrid.ContextMenuStrip.Items.Add(this._licenseTypeToolStripMenuItem);

                this._includeSelfServiceToolStripItem = this._licenseTypeToolStripMenuItem.DropDownItems.Add(localizer.GetLabelLocalized(IncludeInSelfServiceMenuItemMetadataId), null, new EventHandler(this.changeSelfServiceLicenseHandler));
                // Tag carries the license flag, true for include and false for exclude.
                // changeSelfServiceLicenseHandler unboxes it, so every item wired to that handler
                // needs a Boolean tag.
                this._includeSelfServiceToolStripItem.Tag = true;

                this._excludeSelfServiceToolStripItem = this._licenseTypeToolStripMenuItem.DropDownItems.Add(localizer.GetLabelLocalized(ExcludeFromSelfServiceMenuItemMetadataId), null, new EventHandler(this.changeSelfServiceLicenseHandler));
                this._excludeSelfServiceToolStripItem.Tag = false;
            }
        }

        private void licenseTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected. With several rows this click does
            // nothing and the sub-items do the work; with none, the Opened handler has disabled
            // the item.
            if (baseDataGrid.SelectedDataRowCount == 1)
            {
                IdCollection userIds = new IdCollection();
                userIds.Add((int)baseDataGrid.SelectedDataRow[UserId]);

                // Requests the opposite of the state loaded when the menu opened. For example, a
                // licensed user (true) is sent false and so excluded.
                ChangeUserSelfServiceLicenseEventArgs args = new ChangeUserSelfServiceLicenseEventArgs(userIds, !this._singleUserLicenseState);

                AdministrationModule module = AdministrationAddIn.Instance.AdministrationModule;
                // The command is looked up by key on each click and executed with the menu item as
                // sender.
                module.Commands["ChangeUserSelfServiceLicense"].Execute(sender, args);

                // After the change both the grid and the chart are reloaded.
                baseDataGrid.RefreshData(true);
                this.RefreshLicenseGrid();
            }
        }

        private void RefreshLicenseGrid()
        {
            // Null when WebEndUsers is unlicensed, so every refresh path does nothing then.
            if (_licenseChartSelfService != null)
            {
                _licenseChartSelfService.RefreshData();
            }
        }

        private void baseDataGridContextMenuStrip_Opened(object sender, EventArgs e)
        {
            // The license items exist only with the WebEndUsers license.
            if (this._licenseTypeToolStripMenuItem == null)
            {
                return;
            }

            ILocalizer localizer = AdministrationAddIn.Instance.Localizer;

            // Three cases by selection count. More than one row shows the include and exclude
            // sub-items under the parent caption. Exactly one shows the change caption with a
            // check mark for the stored state. None disables the item.
            if (baseDataGrid.SelectedDataRowCount > 1)
            {
                this._licenseTypeToolStripMenuItem.Text = localizer.GetLabelLocalized(LicenseTypeParentMenuItemMetadataId);
                this._licenseTypeToolStripMenuItem.Enabled = true;

                this._includeSelfServiceToolStripItem.Visible = true;
                this._excludeSelfServiceToolStripItem.Visible = true;

                this._licenseTypeToolStripMenuItem.Checked = false;
            }
            else if (baseDataGrid.SelectedDataRowCount == 1)
            {
                // Sub-items are hidden for a single row because clicking the parent item itself
                // toggles the state.
                this._licenseTypeToolStripMenuItem.Text = localizer.GetLabelLocalized(ChangeLicenseMenuItemMetadataId);
                this._licenseTypeToolStripMenuItem.Enabled = true;

                this._includeSelfServiceToolStripItem.Visible = false;
                this._excludeSelfServiceToolStripItem.Visible = false;

                // A fresh session is opened with the current credentials and closed in finally, so
                // it is released even if GetUser throws.
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (DBSession dbSessionConnected = dbSession.Connect())
                    {
                        // The user is loaded from the service on each menu opening with one row
                        // selected. The check mark therefore shows the stored license state, not a
                        // grid column.
                        User user = AdministrationAddIn.Instance.AdministrationModule.Service.GetUser(dbSession, (int)baseDataGrid.SelectedDataRow[UserId]);
                        this._singleUserLicenseState = user.SelfService.IsLicensed;
                        this._licenseTypeToolStripMenuItem.Checked = this._singleUserLicenseState;
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }
            else // Nothing selected. Clear and disable this option.
            {
                _licenseTypeToolStripMenuItem.Text = localizer.GetLabelLocalized(ChangeLicenseMenuItemMetadataId);
                this._includeSelfServiceToolStripItem.Visible = false;
                this._excludeSelfServiceToolStripItem.Visible = false;

                this._licenseTypeToolStripMenuItem.Checked = false;
                this._licenseTypeToolStripMenuItem.Enabled = false;
            }
        }

        private void changeSelfServiceLicenseHandler(Object sender, EventArgs e)
        {
            // The sender must be one of the two sub-items, whose Tag gives true to include or
            // false to exclude.
            Boolean isLicensing = (Boolean)((ToolStripItem)sender).Tag;
            BrariVanDataRow[] dataRows = this.baseDataGrid.SelectedDataRows;

            IdCollection selectedItems = new IdCollection();

            // Collects the ids of all selected rows. For example, three selected rows produce
            // three ids in a single command call.
            foreach (BrariVanDataRow row in dataRows)
            {
                selectedItems.Add((int)row[UserId]);
            }

            ChangeUserSelfServiceLicenseEventArgs args = new ChangeUserSelfServiceLicenseEventArgs(selectedItems, isLicensing);

            AdministrationModule module = AdministrationAddIn.Instance.AdministrationModule;
            // One command execution covers the whole selection, after which the grid and chart are
            // reloaded.
            module.Commands["ChangeUserSelfServiceLicense"].Execute(sender, args);

            baseDataGrid.RefreshData(true);
            this.RefreshLicenseGrid();
        }

        /// <summary>
        /// Gets the default <see cref="ConfigurationPanelDescriptor"/> for this panel type.
        /// </summary>
        /// <returns>This panel's default descriptor.</returns>
        public static ConfigurationPanelDescriptor GetDescriptor()
        {
            // Uses the same panel name and title label id as CreateInstance.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                                                          "UserBaseDataConfigurationPanel",
                                                          UserConfigurationPanel.UserTableMetadataId,
                                                          BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.user_16);
        }

        #region IGuidedStepHost Members

        /// <summary>
        /// This panel performs no action for any step.
        /// </summary>
        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
        }

        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            // These defaults apply to every step name except the one case below: no associated
            // control, an anchor at middle right and the beak on the left.
            Control associatedControl = null;
            AnchorPosition anchor = AnchorPosition.MiddleRight;
            Point offset = Point.Empty;
            BeakPosition beakPosition = BeakPosition.Left;

            switch (guidedStep.FullName)
            {
                case "CreateRequestor.ClickAddButton":
                    // Listens to the form-activated event on the BrariVanForm type while this step
                    // is active. UnregisterStepHandlers removes it for the same step name, so the
                    // two calls must be paired or the handler stays attached.
                    BrariVanForm.FormActivated += new EventHandler(this.BrariVanForm_FormActivated);
                    associatedControl = this.addButton;
                    anchor = AnchorPosition.BottomLeft;
                    beakPosition = BeakPosition.TopLeft;
                    break;
            }

            return new BalloonDescriptor(associatedControl, anchor, offset, beakPosition);
        }

        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            // Always returns null; no other host is handed on.
            IGuidedStepHost stepHost = null;
            switch (guidedStep.FullName)
            {
                case "CreateRequestor.ClickAddButton":
                    BrariVanForm.FormActivated -= new EventHandler(this.BrariVanForm_FormActivated);
                    break;
            }

            return stepHost;
        }

        private void BrariVanForm_FormActivated(object sender, EventArgs e)
        {
            UserDialog requestorDialog = sender as UserDialog;
            // Completes the current step only when the activated form is a UserDialog whose user
            // Id is still 0. Other forms are ignored.
            if (requestorDialog != null && requestorDialog.User.Id == 0)
            {
                GuidedTaskManager.Instance.CompleteCurrentStep(requestorDialog);
            }
        }

        #endregion
    }
}
