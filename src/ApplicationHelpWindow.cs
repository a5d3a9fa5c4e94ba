/*
 * Hosts a search box, a "Snap to Right" link and two tabs: a help navigator panel at HelpTabIndex
 * and a search results panel at SearchResultsTabIndex. The constructor builds both panels,
 * registers the window in TDE.Cache under Identifier and pins it to the right edge of the primary
 * screen; closing the window clears both panels' browsers and removes that cache entry. Searches
 * go through a lazily created KBSearchService whose completion event hides the wait cursor and
 * fills the results panel. Topic URLs open either in the help tab or in a separate
 * ApplicationHelpTopicDialog, which is rebuilt whenever it has been disposed. Data binding shows
 * the table of contents when the map id is 0 and the mapped topic otherwise.
 */
using System;
using System.Configuration;
using System.Data;

using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

using BrariVan.Core.Configuration;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Window that hosts the help contents and the help search results.
    /// </summary>
    public class ApplicationHelpWindow : BrariVanWindow
    {
        #region Constants

        /// <summary>
        /// Identifier for caching.
        /// </summary>
        public const String Identifier = "ApplicationHelpDialog";

        /// <summary>
        /// Activate the Table of contents
        /// </summary>
        public const int HelpTabIndex = 0;
        
        /// <summary>
        /// Activate the Search Results
        /// </summary>
        public const int SearchResultsTabIndex = 1;

        /// <summary>
        /// Width in pixels that RightJustifyHelpDialog applies each time the window snaps to the
        /// right edge.
        /// </summary>
        public const int HelpDialogDefaultWidth = 375;

        /// <summary>
        /// Serves both as FormMetadataId in InitializeComponent and as the label id OnLoad
        /// localizes for the caption.
        /// </summary>
        private const int CaptionMetadataId = 1054;

        #endregion Constants

        #region Fields

        /// <summary>
        /// member helper to display content in a separate web browser.
        /// </summary>
        ApplicationHelpTopicDialog _helpTopicDialog;

        /// <summary>
        /// Both panels are created in SetUpTabs during construction, and later methods use them
        /// without null checks.
        /// </summary>
        HelpNavigatorPanel _helpNavigatorPanel = null;
        HelpSearchResultsPanel _searchResultsPanel = null;
        /// <summary>
        /// Zero means "no context topic", and BindFormToData then shows the table of contents
        /// instead.
        /// </summary>
        int _contextSensitiveHelpMapId;

        // Real help search through web servive call.
        com.prironix.support.KBSearchService _helpAndKnowledgeBaseSearchService;

        /// <summary>
        /// Holds at most one wait cursor, because ShowWaitCursor disposes any existing one before
        /// creating a new one.
        /// </summary>
        ApplicationCursor _appCursor;

        #endregion Fields

        #region Properties

        public int ContextSensitiveHelpMapId
        {
            get { return _contextSensitiveHelpMapId; }
            set { _contextSensitiveHelpMapId = value; }
        }

        public com.prironix.support.KBSearchService HelpAndKnowledgeBaseSearchService
        {
            get {
                // The service is created on first access, and its events are attached only then,
                // so handlers are never added twice; after the Disposed handler clears the field,
                // the next access creates a new service and attaches again.
                if (_helpAndKnowledgeBaseSearchService == null)
                {
                    _helpAndKnowledgeBaseSearchService = new com.prironix.support.KBSearchService();
                    AttachToWebServiceEvents();
                }
                return _helpAndKnowledgeBaseSearchService; 
            }
        }
        #endregion Properties

        #region Constructors and Destructors

        /// <summary>
        /// Used to display the same dialog when Help>Contents is invoked.
        /// </summary>
        public ApplicationHelpWindow()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.HelpIcon;
            
            SetUpTabs();

            // Stores this instance under Identifier, replacing any earlier entry;
            // ApplicationHelpDialog_FormClosing removes it again.
            TDE.Cache[Identifier] = this;

            // Positions the window before it is shown; OnLoad repeats this.
            RightJustifyHelpDialog();
        }

        /// <summary>
        /// Creates the window for a context sensitive help map id.
        /// </summary>
        /// <param name="mapId"></param>
        public ApplicationHelpWindow(int mapId) : this()
        {
            // The chained this() runs first, so the tabs already exist; the map id is only read
            // later, in BindFormToData.
            _contextSensitiveHelpMapId = mapId;
        }

        #endregion Constructors and Destructors

        #region Methods

        /// <summary>
        /// Display a specific help topic
        /// </summary>
        /// <param name="contextSensitiveHelpMapId"></param>
        public void DisplayContextSensitiveHelp(int contextSensitiveHelpMapId)
        {
            // Switches to the help tab first so that the topic is visible when the navigator panel
            // loads it.
            brariVanTabControl.SelectedTabPageIndex = HelpTabIndex;

            _contextSensitiveHelpMapId = contextSensitiveHelpMapId;

            _helpNavigatorPanel.DisplayContextSensitiveHelp(contextSensitiveHelpMapId);
           
        }
        #region Form functionalities

        public void ActivateForm()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }

            Show();
            BringToFront();
            // Activation always lands on the help tab, even if search results were showing.
            brariVanTabControl.SelectedTabPageIndex = HelpTabIndex;
        }

        #endregion Form functionalities

        #region Help topic dialog related functionality

        internal ApplicationHelpTopicDialog HelpTopicDialog 
        {
            get
            {
                // Rebuilds the dialog once it has been closed and disposed, so callers never
                // receive a disposed form.
                if (_helpTopicDialog == null || _helpTopicDialog.IsDisposed)
                {
                    _helpTopicDialog = new ApplicationHelpTopicDialog();
                }

                return _helpTopicDialog;
            }
        }

        #endregion Help topic dialog related functionality

        internal void DisplayHelpInTopicWindow(String topicUrl)
        {
            // The dialog is shown and brought to front before navigation, so a minimized or newly
            // created dialog becomes visible.
            HelpTopicDialog.ActivateForm();
            
            HelpTopicDialog.DisplayHelpTopic(topicUrl);
        }

        internal void DisplayHelpInHelpTab(String helpUrl)
        {
            brariVanTabControl.SelectedTabPageIndex = HelpTabIndex;
            _helpNavigatorPanel.DisplayHelp(helpUrl);
        }

        #region Form event handling

        protected override void OnLoad(EventArgs e)
        {
            // Replaces the designer caption with the localized label for CaptionMetadataId.
            Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(CaptionMetadataId);

            RightJustifyHelpDialog();
            base.OnLoad(e);

        }

        #endregion Form event handling
        #endregion Methods

        #region Data Binding

        protected override void PreBindFormToData()
        {
            // Help doesn't provide minimize button.

            brariVanTabControl.MinimizeButtonVisible = false;
            brariVanTabControl.BackColor = System.Drawing.Color.Transparent;
        }

        protected override void BindFormToData()
        {
            // For example, the parameterless constructor leaves the id at 0 and gets the table of
            // contents, while ApplicationHelpWindow(42) opens topic 42.
            if (_contextSensitiveHelpMapId == 0)
            {
                _helpNavigatorPanel.DisplayTableOfContents();
            }
            else
            {
                _helpNavigatorPanel.DisplayContextSensitiveHelp(_contextSensitiveHelpMapId);
            }
        }

        #endregion

        #region Web Services

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // Unhooks the service events once the handle is gone, so a late search completion no
            // longer calls into this window.
            ReleaseWebServiceEvents();
        }

        #endregion

        #region Components

        private void SetUpTabs()
        {
            // ---------------------------
            // Set up help tab

            _helpNavigatorPanel = new HelpNavigatorPanel(this);
            // Pages are added help first, then search results, which is the order that
            // HelpTabIndex (0) and SearchResultsTabIndex (1) rely on.
            BrariVanTabPage helpTabPage = new BrariVanTabPage("Help", "Help Tab", _helpNavigatorPanel);
            brariVanTabControl.AddPage(helpTabPage, true);
            SetMetadataId(helpTabPage, 1057);

            // ---------------------------
            // Set up Search Results Tab

            _searchResultsPanel = new HelpSearchResultsPanel(this);
            BrariVanTabPage searchResultsTabPage = new BrariVanTabPage("Search Results", "Search Results Tab", _searchResultsPanel);
            brariVanTabControl.AddPage(searchResultsTabPage, true);
            SetMetadataId(searchResultsTabPage, 1058);
        }

        private void AttachToWebServiceEvents()
        {
            _helpAndKnowledgeBaseSearchService.DoSearchCompleted += new com.prironix.support.DoSearchCompletedEventHandler(HelpAndKnowledgeBaseSearchService_DoSearchCompleted);
            _helpAndKnowledgeBaseSearchService.Disposed += new EventHandler(HelpAndKnowledgeBaseSearchService_Disposed);
        }

        private void ReleaseWebServiceEvents()
        {
            if (_helpAndKnowledgeBaseSearchService != null)
            {
                // A new delegate over the same target and method compares equal, so this removes
                // the handler attached in AttachToWebServiceEvents.
                _helpAndKnowledgeBaseSearchService.DoSearchCompleted -= new com.prironix.support.DoSearchCompletedEventHandler(HelpAndKnowledgeBaseSearchService_DoSearchCompleted);
                _helpAndKnowledgeBaseSearchService.Disposed -= new EventHandler(HelpAndKnowledgeBaseSearchService_Disposed);
            }
        }
        #endregion

        #region Help Search

        private void SearchHelp()
        {
            // The caller, searchButton_Click, has already rejected blank or whitespace-only text.
            string phrase = searchTextBox.Text;

            ShowWaitCursor();
            
            // Returns at once; the result arrives in
            // HelpAndKnowledgeBaseSearchService_DoSearchCompleted, which also removes the cursor
            // shown here.
            HelpAndKnowledgeBaseSearchService.DoSearchAsync(phrase, 
                                               HelpConfiguration.ProductVersionNumber,
                                               HelpConfiguration.LanguageCode);
        }

        private void ShowSearchResults(DataSet searchResultDataSet)
        {
            HelpSearchResultCollection searchResults = new HelpSearchResultCollection();

            // Only the second table of the returned DataSet is read, and each of its rows becomes
            // one HelpSearchResult.
            foreach (DataRow row in searchResultDataSet.Tables[1].Rows)
            {
                searchResults.Add(new HelpSearchResult(row));
            }

            // An empty table produces the panel's no-results message rather than an empty list.
            if (searchResults.Count > 0)
            {
                _searchResultsPanel.ShowHelpSearchResults(searchResults);
            }
            else
            {
                _searchResultsPanel.ShowNoResultsFoundMessage();
            }
        }

        #endregion

        #region UI Actions
        
        private void rightJustifyLinkLabel_Click(object sender, EventArgs e)
        {
            RightJustifyHelpDialog();
        }

        private void RightJustifyHelpDialog()
        {
            // Example: a working area 1920 wide and 1040 high starting at 0,0 gives Width 375,
            // Left 1920 - 375 = 1545, Top 0 and Height 1040.
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

            this.Width = HelpDialogDefaultWidth;
            this.Left = workingArea.Right - this.Width;
            this.Top = workingArea.Top;
            this.Height = workingArea.Height;
        }

        private void ApplicationHelpDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes a cursor left over from a search that is still pending when the window
            // closes.
            HideWaitCursor();

            _helpNavigatorPanel.ClearWebBrowser();
            _searchResultsPanel.ClearWebBrowser();

            if (TDE.Cache.ContainsKey(Identifier))
            {
                TDE.Cache.Remove(Identifier);
            }
        }

        private void ShowWaitCursor()
        {
            HideWaitCursor(); // close any active ones.

            _appCursor = new WaitCursor();
        }

        private void HideWaitCursor()
        {
            if (_appCursor != null)
            {
                _appCursor.Dispose();
                _appCursor = null;
            }
        }

        #endregion

        #region Help Search

        private void searchButton_Click(object sender, EventArgs e)
        {
            string phrase = searchTextBox.Text;

            // Text such as "   " trims to empty, and the method returns without changing tabs or
            // searching.
            if (phrase.Trim().Equals(String.Empty))
            {
                return;
            }

            brariVanTabControl.SelectedTabPageIndex = SearchResultsTabIndex;

            SearchHelp();
        }

        void HelpAndKnowledgeBaseSearchService_DoSearchCompleted(object sender, com.prironix.support.DoSearchCompletedEventArgs e)
        {
            // The cursor is removed before the checks below, so it is released on cancellation and
            // on error as well.
            HideWaitCursor();

            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                // The service error is rethrown from this event handler rather than being passed
                // on to the results panel.
                throw e.Error;
            }

            ShowSearchResults(e.Result);
        }

        void HelpAndKnowledgeBaseSearchService_Disposed(object sender, EventArgs e)
        {
            // Detaches from the disposed service and clears the field, so the
            // HelpAndKnowledgeBaseSearchService property creates a fresh one on next use.
            ReleaseWebServiceEvents();

            if (_helpAndKnowledgeBaseSearchService != null)
            {
                _helpAndKnowledgeBaseSearchService = null;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledTextBox searchTextBox;
        private BrariVanButton searchButton;
        private BrariVanTabControl brariVanTabControl;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanLinkLabel rightJustifyLinkLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationHelpWindow));
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataLeaf metadataLeaf3 = new MetadataLeaf();
            this.searchTextBox = new BrariVanLabeledTextBox();
            this.searchButton = new BrariVanButton();
            this.rightJustifyLinkLabel = new BrariVanLinkLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.brariVanTabControl = new BrariVanTabControl();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // searchTextBox
            // 
            this.searchTextBox.Caption = "Search for:";
            this.searchTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.searchTextBox.FormKey = null;
            this.searchTextBox.HasPaddingForErrorIcon = false;
            this.searchTextBox.Location = new System.Drawing.Point(0, 23);
            this.searchTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(262, 35);
            this.searchTextBox.TabIndex = 0;
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.searchButton.Location = new System.Drawing.Point(277, 35);
            this.searchButton.Margin = new System.Windows.Forms.Padding(15, 10, 5, 0);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "&Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // rightJustifyLinkLabel
            // 
            this.rightJustifyLinkLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.rightJustifyLinkLabel, 2);
            this.rightJustifyLinkLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightJustifyLinkLabel.Location = new System.Drawing.Point(282, 0);
            this.rightJustifyLinkLabel.Name = "rightJustifyLinkLabel";
            this.rightJustifyLinkLabel.Size = new System.Drawing.Size(72, 13);
            this.rightJustifyLinkLabel.TabIndex = 3;
            this.rightJustifyLinkLabel.TabStop = true;
            this.rightJustifyLinkLabel.Text = "Snap to Right";
            this.rightJustifyLinkLabel.Click += new System.EventHandler(this.rightJustifyLinkLabel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.searchTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.searchButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.brariVanTabControl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.rightJustifyLinkLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(357, 271);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // brariVanTabControl
            // 
            this.brariVanTabControl.AutoSaveSettings = false;
            this.brariVanTabControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.brariVanTabControl.BackColor = System.Drawing.Color.Transparent;
            this.brariVanTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tableLayoutPanel1.SetColumnSpan(this.brariVanTabControl, 2);
            this.brariVanTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.brariVanTabControl.Location = new System.Drawing.Point(0, 68);
            this.brariVanTabControl.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.brariVanTabControl.MinimumSize = new System.Drawing.Size(0, 150);
            this.brariVanTabControl.Name = "_brariVanTabControl";
            this.brariVanTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
            this.brariVanTabControl.ShowTabHeader = true;
            this.brariVanTabControl.Size = new System.Drawing.Size(352, 203);
            this.brariVanTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.brariVanTabControl.TabIndex = 2;
            this.brariVanTabControl.TabSelectionMenuVisible = false;
            this.brariVanTabControl.UserSettingsKey = "";
            this.brariVanTabControl.UseUserSettings = false;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ApplicationHelpWindow
            // 
            this.AcceptButton = this.searchButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 291);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormMetadataId = CaptionMetadataId;
            metadataLeaf1.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf1.Id = 1055;
            metadataLeaf1.ThisComponent = this.searchTextBox;
            metadataLeaf2.ComponentName = "searchButton";
            metadataLeaf2.Id = 1056;
            metadataLeaf2.ThisComponent = this.searchButton;
            metadataLeaf3.ComponentName = "rightJustifyLinkLabel";
            metadataLeaf3.Id = 6824;
            metadataLeaf3.ThisComponent = this.rightJustifyLinkLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MinimumSize = new System.Drawing.Size(300, 325);
            this.Name = "ApplicationHelpWindow";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "BrariVan! Help";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ApplicationHelpDialog_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.Configuration.IPersistComponentSettings)(this.brariVanTabControl)).LoadComponentSettings();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
