/*
 * Hosts the self service experience screen. Initialization registers three commands with observers
 * stored by name, then docks a lazily built navigation panel under this module's main navigation
 * bar entry. Activation hides the Edit menu, adds a View entry, builds the toolbars, creates the
 * value proposition panel on first use as the browse control, and revalidates command state.
 * Deactivation undoes the menu and toolbar changes. Closing closes any hosting form and disposes,
 * which releases the lazily created panels.
 */
using System;
using Keyoti.RapidSpell.Localization;
using System.Reflection;

using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Business.Administration;
using BrariVan.Business.Administration.Configuration;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Search;
using BrariVan.Business.Cache;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Explorer for the Self Service Experience module.
    /// </summary>
    public class SelfServiceExperienceExplorer : BrariVanApplicationExplorer
    {
        #region Constants
            private const string SearchToolStripSettingsKey = "SelfServiceExperienceExplorerSearchToolStrip";
        #endregion Constants

        #region Member Variables
            /// <summary>
            /// Each panel field below is created on first need and set back to null after disposal
            /// in DisposeCore, so null means either not yet created or already released.
            /// </summary>
            private SelfServiceValuePropositionPanel _selfServiceValuePropositionPanel;
            private SelfServiceExperienceExplorerStandardToolStripPanel _standardToolStripPanel;
            private BrariVanSearchToolStripPanel _searchToolStripPanel;
            private UserControl _navigationBarPanel;
        #endregion Member Variables

        #region Properties
            ///<see cref="IExplorer.NavigationBarPanel"/>
            public override UserControl NavigationBarPanel
            {
                get
                {
                    // Built on first read. The navigation bar's constructor reads the
                    // SendUsAQuestion and SignUpForWebinar observers, so this getter must not be
                    // read before SetUpCommands has run.
                    if (_navigationBarPanel == null)
                    {
                        _navigationBarPanel = new SelfServiceExperienceNavigationBar(this);
                    }

                    return _navigationBarPanel;
                }
            }
        #endregion Properties

        #region Constructors
            /// <summary>
            /// Initializes a new instance of the <see cref="SelfServiceExperienceExplorer"/> class.
            /// </summary>
            internal SelfServiceExperienceExplorer(ApplicationModule module, CommandBarCollection commandBars)
                : base(module, commandBars)
            {
            }
        #endregion Constructors

        #region ApplicationExplorer overrides
            /// <see cref="ApplicationExplorer.InitializeCore"/>
            protected override void InitializeCore()
            {
                // Must come first, because reading NavigationBarPanel below builds the navigation
                // bar, which looks up observers that SetUpCommands adds.
                SetUpCommands();

                // The module name selects this module's entry in the main navigation bar, and that
                // entry becomes this explorer's NavigationBarItem.
                MainNavigationBar mainNavBar = (MainNavigationBar)CommandBars[CommandBarName.NavigationBar];
                NavigationBarItem = mainNavBar[Module.Name];

                mainNavBar.AddContainerControl(NavigationBarItem, NavigationBarPanel);
            }

            private void SetUpCommands()
            {
                // This command comes from the add-in's SelfServiceExperienceModule instance, the
                // other two from this explorer's Module. Each gets this explorer as its window,
                // joins ExplorerCommands, and gets an observer stored under its command name,
                // which the navigation bar later looks up.
                ApplicationCommand cmd = AdministrationAddIn.Instance.SelfServiceExperienceModule.Commands[ "LaunchSelfServiceWeb" ];
                cmd.ApplicationWindow = this;
                CommandObserver observer = new CommandObserver( cmd );
                ExplorerCommands.Add( cmd );
                ExplorerCommandObservers.Add( "LaunchSelfServiceWeb", observer );

                cmd = Module.Commands["SendUsAQuestion"];
                cmd.ApplicationWindow = this;
                observer = new CommandObserver(cmd);
                ExplorerCommands.Add(cmd);
                ExplorerCommandObservers.Add("SendUsAQuestion", observer);

                cmd = Module.Commands["SignUpForWebinar"];
                cmd.ApplicationWindow = this;
                observer = new CommandObserver(cmd);
                ExplorerCommands.Add(cmd);
                ExplorerCommandObservers.Add("SignUpForWebinar", observer);
            }

            protected override void ActivateCore()
            {
                // Each step here is paired with its reverse in DeactivateCore: the Edit menu is
                // hidden, and the View entry and the toolbars are added.
                SetEditMenuVisible(false);
                SetupViewMenuItems(true);
                SetupToolbarItems(true);

                // Built once, under a wait cursor, on first activation and reused afterwards.
                // Until then BrowseControl returns null.
                if (_selfServiceValuePropositionPanel == null)
                {
                    using (new WaitCursor())
                    {
                        _selfServiceValuePropositionPanel = new SelfServiceValuePropositionPanel();
                    }
                }

                // Revalidated on every activation, after the toolbars and panel exist. For
                // example, LaunchSelfServiceWeb's prerequisite needs the web installed, both
                // TechnicianWeb and WebEndUsers licensed, and at least one WebEndUsers seat.
                ExplorerCommands.ValidateCommandsState();
            }

            private void SetEditMenuVisible(bool show)
            {
                MainMenuBar mainMenu = (MainMenuBar)CommandBars[CommandBarName.MenuBar];
                MenuBarItem editMenu = mainMenu["Edit"];
                editMenu.Visible = show;
            }

            /// <see cref="ApplicationExplorer.DeactivateCore"/>
            protected override void DeactivateCore()
            {
                SetEditMenuVisible(true);
                SetupToolbarItems(false);
                SetupViewMenuItems(false);
            }

            private void SetupViewMenuItems(bool doAdd)
            {
                MainMenuBar mainMenu = (MainMenuBar)CommandBars[CommandBarName.MenuBar];
                MenuBarItem viewMenu = mainMenu["View"];

                if (doAdd)
                {
                    // The key added here is the one removed on deactivation, so the two strings
                    // must stay identical.
                    viewMenu.Add("View.Toolbars", 534);
                }
                else
                {
                    viewMenu.Remove("View.Toolbars");
                }
            }

            private void SetupToolbarItems(bool doAdd)
            {
                if (doAdd)
                {
                    // Both tool strip panels are created on first activation and reused later.
                    // BuildToolbar takes the standard panel first, then the search panel.
                    if (_standardToolStripPanel == null)
                    {
                        _standardToolStripPanel = new SelfServiceExperienceExplorerStandardToolStripPanel(this);
                    }

                    if (_searchToolStripPanel == null)
                    {
                        _searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
                    }
                    _toolbarManager.BuildToolbar(_standardToolStripPanel, _searchToolStripPanel);
                }
                else
                {
                    // The toolbar manager is cleaned up, but the panels are kept for the next
                    // activation; they are released only in DisposeCore.
                    _toolbarManager.CleanUp();
                }
            }

            /// <summary>
            /// Cause this explorer to release it's resources, up to and including bringing down any hosts, etc.
            /// </summary>
            protected override void CloseCore()
            {
                // Close the hosting form if any
                if (ParentForm != null)
                {                    
                    // Closes the hosting form when one exists, then the explorer disposes itself
                    // either way.
                    ParentForm.Close();
                }

                Dispose();
            }

            /// <see cref="ApplicationExplorer.DisposeCore"/>
            protected override void DisposeCore()
            {
                // Base disposal runs first. Each panel is then disposed and its field nulled, so a
                // repeated DisposeCore skips it and a later NavigationBarPanel read would build a
                // new navigation bar.
                base.DisposeCore();

                if (_searchToolStripPanel != null)
                {
                    _searchToolStripPanel.Dispose();
                    _searchToolStripPanel = null;
                }

                if (_standardToolStripPanel != null)
                {
                    _standardToolStripPanel.Dispose();
                    _standardToolStripPanel = null;
                }

                if (_navigationBarPanel != null)
                {
                    _navigationBarPanel.Dispose();
                    _navigationBarPanel = null;
                }

                if (_selfServiceValuePropositionPanel != null)
                {
                    _selfServiceValuePropositionPanel.Dispose();
                    _selfServiceValuePropositionPanel = null;
                }
            }

            /// <see cref="IBrowse.BrowseControl"/>
            public override UserControl BrowseControl
            {
                get
                {
                    return _selfServiceValuePropositionPanel;
                }
            }

            /// <see cref="IBrowse.BrowseGrid"/>
            public override Object BrowseGrid
            {
                get
                {
                    return null;
                }
            }

            /// <see cref="IBrowse.Entities"/>
            public override EntityCollection Entities
            {
                get
                {
                    throw new Exception("The method or operation is not implemented.");
                }
            }

            /// <see cref="IBrowse.SelectedEntities"/>
            public override EntityCollection SelectedEntities
            {
                get
                {
                    throw new Exception("The method or operation is not implemented.");
                }
            }

            /// <see cref="IBrowse.Views"/>
            public override ExplorerViewCollection Views
            {
                get
                {
                    throw new Exception("The method or operation is not implemented.");
                }
            }
        #endregion ApplicationExplorer overrides
    }
}
