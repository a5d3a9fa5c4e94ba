using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.SystemNotification;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Interface for the WorkOrderNotification Field selection dialog
    /// </summary>
    public class WorkOrderNotificationFieldSelectionDialog : BrariVanDialog
    {
        #region [ Constants and Members ]
        // for the "All" option in the category select.
        private const string AllGroupName = "All";
        private const int AllGroupNameMetaDataId = 5066;
        private const int AllGroupNameInsertPosition = 0;
        /// <summary>
        /// Must equal the Id of the inserted "All" group. BuildGroupDictionary and the initial list
        /// refresh both look it up by this value.
        /// </summary>
        private const int AllGroupId = 0;

        /// <summary>
        /// Chosen once in the constructor and used only in GetAllContentElements to choose between
        /// the subject field set and the body field set.
        /// </summary>
        private bool _isSubject;
        private ContentElementInfoCollection _selectedContentElements = new ContentElementInfoCollection();
        private ContentElementGroupInfoCollection _categoryContentElementGroups = new ContentElementGroupInfoCollection();
        private ContentElementInfoCollection _allContentElements = new ContentElementInfoCollection();
        /// <summary>
        /// Maps a group id to the elements shown for that group. Only groups with at least one
        /// element get a key, and the "All" group's entry is the same collection as
        /// _allContentElements.
        /// </summary>
        private Dictionary<int, ContentElementInfoCollection> _groupDictionary = new Dictionary<int, ContentElementInfoCollection>();
        #endregion

        #region [ Designer Members ]
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel _descriptionBrariVanLabel;
        private BrariVanLabeledComboBox categoryComboBox;
        private BrariVanLabeledListBox availableContentListBox;
        private BrariVanCheckBox includeLabelCheckBox;
        private DialogButtonBar dialogButtonBar;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.BindingSource listingBindingSource;
        private System.Windows.Forms.BindingSource categoryBindingSource;
        #endregion

        #region [ Properties ]
        /// <summary>
        ///  property for the content elements that were selected by the user
        /// </summary>
        public ContentElementInfoCollection SelectedContentElements
        {
            // Filled only when the user accepts. Stays empty on cancel, and keeps any items added
            // by earlier accepts because it is never cleared.
            get { return _selectedContentElements; }
        }

        /// <summary>
        /// property for that indicates weather or not to include the field labels with each of the field when
        /// including the fields into the notification message
        /// </summary>
        public bool IncludeLabels
        {
            // Read straight from the check box, so it reflects the box's state whenever it is
            // read, even after the dialog has closed.
            get { return includeLabelCheckBox.Checked; }
        }

        #endregion

        #region [ Constructor ]

        public WorkOrderNotificationFieldSelectionDialog(bool isSubject)
        {
            InitializeComponent();
            _isSubject = isSubject;
        }

        #endregion

        #region [ EventHandlers ]

        /// <summary>
        /// Handles the SelectedIndexChanged event of the the CategoryComboBox control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (categoryComboBox.SelectedItem != null)
            {
                // The bound items are ContentElementGroupInfo, so the cast is expected to succeed.
                // A null from "as" would fail on the next line.
                ContentElementGroupInfo selectedGroup = categoryComboBox.SelectedItem as ContentElementGroupInfo;
                int selectedGroupId = selectedGroup.Id;

                // update the list with the content of the selected group
                RefreshContentElementList(selectedGroupId);
            }
        }

        /// <summary>
        /// Handles the AcceptButtonClick event of the dialogButtonBar control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            // collect the selected content elements
            foreach (ContentElementInfo selectedItem in availableContentListBox.SelectedItems)
            {
                // Appends to the collection instead of replacing it, so accepting again within the
                // same dialog instance adds duplicates.
                _selectedContentElements.Add(selectedItem);
            }

            SaveAndClose();
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the availableContentListBox control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void availableContentListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // just let the accept dialog handle it
            dialogButtonBar_AcceptButtonClick(sender, e);
        }

        /// <summary>
        /// Handles the HelpButtonClick event of the dialogButtonBar control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            // launch help
            Help();
        }

        #endregion

        /// <summary>
        /// Load the required data from the database
        /// </summary>
        protected override void PreBindFormToData()
        {
            base.PreBindFormToData();

            // load all the content elements and filter out the ones based on the current license
            GetAllContentElements();
            // Elements are filtered before the dictionary is built, so unlicensed fields are
            // missing from "All" and from every group.
            ApplyLicenseConstraintsToContentElements();
            // Group removal has to happen before BuildGroupDictionary, or the dictionary would get
            // keys for groups that are no longer listed.
            ApplyLicenseConstraintsToContentElementGroups();

            // drum in the category info
            AddCategoryToGroupList(AllGroupName, AllGroupNameMetaDataId, _categoryContentElementGroups, AllGroupNameInsertPosition);
            // Runs last, after filtering. Any group left with no elements is dropped from the
            // combo box here.
            BuildGroupDictionary();
        }

        /// <summary>
        /// Bind the data to the screen fields
        /// </summary>
        protected override void BindFormToData()
        {
            base.BindFormToData();

            // bind the category selector
            categoryBindingSource.DataSource = _categoryContentElementGroups;
            // Starts on "All". If the filtered element list is empty, "All" has no dictionary key
            // and this lookup throws.
            RefreshContentElementList(AllGroupId);

            // wire up the events
            categoryComboBox.SelectedIndexChanged += categoryComboBox_SelectedIndexChanged;
            availableContentListBox.ListBox.MouseDoubleClick += availableContentListBox_MouseDoubleClick;
        }

        /// <summary>
        /// Apply the license constraints to the content elements
        /// </summary>
        private void ApplyLicenseConstraintsToContentElements()
        {
            // remove the technician notes (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.TechnicianNotes, "TECHNICIANNOTES", _allContentElements);

            // remove the license constraints for subtype and category (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.TieredTypes, "SUBTYPE", _allContentElements);
            // One license item can hide several fields, and each field is removed by name in its
            // own call. A name that isn't in the list is ignored.
            ApplyLicenseConstraintToContentElement(LicenseItemName.TieredTypes, "CATEGORY", _allContentElements);
            ApplyLicenseConstraintToContentElement(LicenseItemName.TieredWorkOrders, "ASSIGNMENTS", _allContentElements);
            ApplyLicenseConstraintToContentElement(LicenseItemName.TieredWorkOrders, "WORKORDERTYPE", _allContentElements);

            // remove the SLA fields (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.Sla, "SERVICELEVELAGREEMENTNAME", _allContentElements);

            //remove the change mananagement policy name (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.ChangeManagement, "CHANGEMANAGEMENTPOLICYNAME", _allContentElements);

            // remove the decision due date (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.ChangeManagement, "DECISIONDUEDATE", _allContentElements);

            // remove the request for change status (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.ChangeManagement, "REQUESTFORCHANGESTATUS", _allContentElements);

            // remove the decision completed date (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.ChangeManagement, "DECISIONCOMPLETEDDATE", _allContentElements);

            // remove the change management policy type(due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.ChangeManagement, "CHANGEMANAGEMENTPOLICYTYPE", _allContentElements);

            // remove the change management policy (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.ChangeManagement, "CHANGEMANAGEMENTPOLICYTYPE", _allContentElements);

            // remove the change management approval instructions (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.ChangeManagement, "REQUESTFORCHANGEINSTRUCTIONS", _allContentElements);

            // remove the required number of approvals (due to license)
            ApplyLicenseConstraintToContentElement(LicenseItemName.ChangeManagement, "REQUIREDNUMBEROFAPPROVALS", _allContentElements);
        }

        /// <summary>
        /// Apply the license constraints to the content groups
        /// </summary>
        private void ApplyLicenseConstraintsToContentElementGroups()
        {
            // remove the assignments fields (due to license)
            ApplyLicenseConstraintToContentElementGroup(LicenseItemName.TieredWorkOrders, "Assignments", _categoryContentElementGroups);

            // remove the change management fields (due to license)
            ApplyLicenseConstraintToContentElementGroup(LicenseItemName.ChangeManagement, "Change Management", _categoryContentElementGroups);
        }

        /// <summary>
        /// Remove the given contentE element from the provided list if the given license item is not enabled
        /// </summary>
        /// <param name="licenseItemName">License item to check</param>
        /// <param name="contentElementName">name of content element</param>
        /// <param name="list">list of content elements to remove the content element from if the license item is not licensed</param>
        public void ApplyLicenseConstraintToContentElement(LicenseItemName licenseItemName, string contentElementName, ContentElementInfoCollection list)
        {
            // A null license item leaves the list unchanged. An element is removed only when the
            // item is unlicensed, the name is found, and the list allows removal.
            if (licenseItemName != null)
            {
                bool isLicensed = TDE.Licensing.IsItemLicensed(licenseItemName);
                if (!isLicensed)
                {
                    ContentElementInfo contentElementInfo = list.FindContentElementInfoByName(contentElementName);
                    if (contentElementInfo != null && list.AllowRemove)
                    {
                        list.Remove(contentElementInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Remove the given contentE element from the provided list if the given license item is not enabled
        /// </summary>
        /// <param name="licenseItemName">License item to check</param>
        /// <param name="contentElementGroupName">name of content element group</param>
        /// <param name="list">list of content elements to remove the content element from if the license item is not licensed</param>
        public void ApplyLicenseConstraintToContentElementGroup(BrariVan.Core.Licensing.LicenseItemName licenseItemName, string contentElementGroupName, ContentElementGroupInfoCollection list)
        {
            // Same rules as the element version, but it matches a group by name, for example
            // "Assignments".
            if (licenseItemName != null)
            {
                bool isLicensed = TDE.Licensing.IsItemLicensed(licenseItemName);
                if (!isLicensed)
                {
                    ContentElementGroupInfo contentElementGroupInfo = list.FindContentElementGroupInfoByName(contentElementGroupName);
                    if (contentElementGroupInfo != null && list.AllowRemove)
                    {
                        list.Remove(contentElementGroupInfo);
                    }
                }
            }
        }      

        /// <summary>
        /// Adds a dummy category ('All' category determined by 0 contentGroupId) to the list of contentElementGroups
        /// </summary>
        /// <param name="groupName">name of the category</param>
        /// <param name="metaDataId">metaDataId used for retrieving the localized version of the field from the db</param>
        /// <param name="categoryContentElementGroups">list to add the group to</param>
        /// <param name="insertPosition">position to insert the category</param>
        private void AddCategoryToGroupList(string groupName, int metaDataId, ContentElementGroupInfoCollection categoryContentElementGroups, int insertPosition)
        {
            string allGroupLocalized = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(metaDataId, groupName);
            // The localized text goes into the constructor while Name keeps the invariant "All".
            // The group's Id is never set here, and the code relies on it being AllGroupId (0).
            ContentElementGroupInfo allGroupInfo = new ContentElementGroupInfo(allGroupLocalized);
            allGroupInfo.Name = groupName;
            categoryContentElementGroups.Insert(insertPosition, allGroupInfo);
        }

        /// <summary>
        /// builds group dictionary containing content elements keyed on content element group id
        /// Removes the group if there are no content elements for that group
        /// </summary>
        private void BuildGroupDictionary()
        {
            ContentElementGroupInfoCollection removeList = new ContentElementGroupInfoCollection();

            //build dictionary of content element groups with all elements that fall into that category
            foreach (ContentElementGroupInfo contentElementGroup in _categoryContentElementGroups)
            {
                ContentElementInfoCollection contentElementList = new ContentElementInfoCollection();

                // check for all group and get all content
                if (contentElementGroup.Id == AllGroupId)
                {
                    // "All" shares the same collection instance instead of copying it, so changes
                    // to _allContentElements show up under "All" too.
                    contentElementList = _allContentElements;
                }
                else
                {
                    foreach (ContentElementInfo contentElement in _allContentElements)
                    {
                        // Elements are matched to groups by Group.Id, so each element needs a
                        // non-null Group.
                        if (contentElement.Group.Id == contentElementGroup.Id)
                        {
                            contentElementList.Add(contentElement);
                        }
                    }
                }

                // add the dictionary between the content element group and the content elements
                if (contentElementList.Count > 0)
                {
                    // Dictionary.Add throws on a duplicate key. Group ids, including the 0 for
                    // "All", must be unique.
                    _groupDictionary.Add(contentElementGroup.Id, contentElementList);
                }
                else
                {
                    // add the category for deletion
                    removeList.Add(contentElementGroup);
                }
            }

            // remove the categories that contain no content elements
            foreach (ContentElementGroupInfo removeContentElementGroup in removeList)
            {
                _categoryContentElementGroups.Remove(removeContentElementGroup);
            }
        }

        /// <summary>
        /// Retrieves all information about the content elements available for the subject or body
        /// </summary>
        private void GetAllContentElements()
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            {
                try
                {
                    using (SystemNotification notificationService = SystemNotificationFactory.GetInstance(dbSession.Credentials))
                    {
                        // The connected session replaces the variable, and the using disposes it.
                        // The finally block closes whichever session the variable ends up holding,
                        // if that session is still open.
                        using (dbSession = dbSession.Connect())
                        {
                            if (_isSubject)
                            {
                                _allContentElements = notificationService.FindContentElementInfosAvailableForSubject(dbSession);
                            }
                            else
                            {
                                _allContentElements = notificationService.FindContentElementInfosAvailableForBody(dbSession);
                            }
                            // Groups are loaded unfiltered here. License filtering and empty-group
                            // removal happen later in PreBindFormToData.
                            _categoryContentElementGroups = notificationService.FindAllContentElementGroupInfos(dbSession);
                        }
                    }
                }
                finally
                {
                    if ((dbSession != null) && dbSession.IsOpen)
                    {
                        dbSession.Close();
                    }
                }
            }
        }

        /// <summary>
        /// refreshes the content element list for the selected group id
        /// </summary>
        /// <param name="groupId">id of selected group</param>
        private void RefreshContentElementList(int groupId)
        {
            using (new WaitCursor())
            {
                // BeginUpdate/EndUpdate wrap the rebind so the list repaints once. Because the
                // collections are shared, switching groups changes only which collection is shown.
                availableContentListBox.BeginUpdate();
                // Throws KeyNotFoundException if groupId has no entry. Every group still in the
                // combo box is meant to have one.
                listingBindingSource.DataSource = _groupDictionary[groupId];
                listingBindingSource.ResetBindings(false);
                availableContentListBox.EndUpdate();
            }
        }

        #region [ Designer ]

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkOrderNotificationFieldSelectionDialog));
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataLeaf categoryComboBoxMetadata = new MetadataLeaf();
            MetadataLeaf contentListBoxMetadata = new MetadataLeaf();
            MetadataLeaf includeLabelCheckBoxMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            this._descriptionBrariVanLabel = new BrariVanLabel();
            this.categoryComboBox = new BrariVanLabeledComboBox();
            this.categoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.availableContentListBox = new BrariVanLabeledListBox();
            this.listingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.includeLabelCheckBox = new BrariVanCheckBox();
            this.dialogButtonBar = new DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listingBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _descriptionBrariVanLabel
            // 
            this._descriptionBrariVanLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._descriptionBrariVanLabel.AutoSize = true;
            this._descriptionBrariVanLabel.IsRequired = false;
            this._descriptionBrariVanLabel.Location = new System.Drawing.Point(3, 0);
            this._descriptionBrariVanLabel.Name = "_descriptionBrariVanLabel";
            this._descriptionBrariVanLabel.Size = new System.Drawing.Size(331, 52);
            this._descriptionBrariVanLabel.TabIndex = 0;
            this._descriptionBrariVanLabel.Text = resources.GetString("_descriptionBrariVanLabel.Text");
            // 
            // categoryBindingSource
            // 
            this.categoryBindingSource.DataSource = typeof(ContentElementGroupInfoCollection);
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.Caption = "Category:";
            this.categoryComboBox.DataSource = this.categoryBindingSource;
            this.categoryComboBox.DisplayMember = "LocalizedName";
            this.categoryComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.categoryComboBox.FormKey = null;
            this.categoryComboBox.HasPaddingForErrorIcon = false;
            this.categoryComboBox.IsAddOnTheFlyButtonEnabled = false;
            this.categoryComboBox.Location = new System.Drawing.Point(0, 62);
            this.categoryComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Size = new System.Drawing.Size(337, 40);
            this.categoryComboBox.TabIndex = 1;
            // 
            // availableContentListBox
            // 
            this.availableContentListBox.BackColor = System.Drawing.SystemColors.Control;
            this.availableContentListBox.Caption = "Fields:";
            this.availableContentListBox.DataSource = this.listingBindingSource;
            this.availableContentListBox.DisplayMember = "LocalizedName";
            this.availableContentListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableContentListBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.availableContentListBox.FormKey = null;
            this.availableContentListBox.HasPaddingForErrorIcon = false;
            this.availableContentListBox.Location = new System.Drawing.Point(0, 112);
            this.availableContentListBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.availableContentListBox.Name = "availableContentListBox";
            this.availableContentListBox.SelectedIndex = -1;
            this.availableContentListBox.SelectedItem = null;
            this.availableContentListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.availableContentListBox.Size = new System.Drawing.Size(337, 261);
            this.availableContentListBox.TabIndex = 2;
            // 
            // listingBindingSource
            // 
            this.listingBindingSource.DataSource = typeof(ContentElementInfoCollection);
            // 
            // includeLabelCheckBox
            // 
            this.includeLabelCheckBox.AutoSize = true;
            this.includeLabelCheckBox.Location = new System.Drawing.Point(0, 373);
            this.includeLabelCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.includeLabelCheckBox.Name = "includeLabelCheckBox";
            this.includeLabelCheckBox.Size = new System.Drawing.Size(150, 17);
            this.includeLabelCheckBox.TabIndex = 10;
            this.includeLabelCheckBox.Text = "Insert field label with value";
            this.includeLabelCheckBox.UseVisualStyleBackColor = true;
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.CausesValidation = false;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 400);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 5063;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 5065;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 5064;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(337, 43);
            this.dialogButtonBar.TabIndex = 3;
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._descriptionBrariVanLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.categoryComboBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.availableContentListBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.includeLabelCheckBox, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(337, 390);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // WorkOrderNotificationFieldSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 453);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 5058;
            this.MaximumSize = new System.Drawing.Size(450, 600);
            descriptionLabelMetadata.ComponentName = "_descriptionBrariVanLabel";
            descriptionLabelMetadata.Id = 5059;
            descriptionLabelMetadata.ThisComponent = this._descriptionBrariVanLabel;
            categoryComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            categoryComboBoxMetadata.Id = 5060;
            categoryComboBoxMetadata.ThisComponent = this.categoryComboBox;
            contentListBoxMetadata.ComponentName = "BrariVanLabeledListBox";
            contentListBoxMetadata.Id = 5061;
            contentListBoxMetadata.ThisComponent = this.availableContentListBox;
            includeLabelCheckBoxMetadata.ComponentName = "includeLabelCheckBox";
            includeLabelCheckBoxMetadata.Id = 5062;
            includeLabelCheckBoxMetadata.ThisComponent = this.includeLabelCheckBox;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(categoryComboBoxMetadata);
            this.MetadataIds.Add(contentListBoxMetadata);
            this.MetadataIds.Add(includeLabelCheckBoxMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.MinimumSize = new System.Drawing.Size(330, 400);
            this.Name = "WorkOrderNotificationFieldSelectionDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "Insert Work Order Field";
            ((System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listingBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
