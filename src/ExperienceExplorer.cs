/*
 * Provides the explorer window for the experience module. It registers the module's four commands
 * and attaches a lazily built navigation panel to the main navigation bar. On activation it hides
 * the Edit menu, adds a View toolbar entry, builds its toolbars and shows a value-proposition
 * panel as the browse control; deactivation undoes the menu and toolbar changes. Guided-task start
 * and completion events from the GuidedTaskManager singleton trigger a revalidation of command
 * state; the handlers are attached in InitializeCore and detached in DisposeCore.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;

using MenuBarItem = BrariVan.Application.Framework.AOM.MenuBarItem;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class ExperienceExplorer : BrariVanApplicationExplorer
    {
        #region Members

        private const string SearchToolStripSettingsKey = "ExperienceExplorerSearchToolStrip";

        private ExperienceExplorerStandardToolStripPanel _standardToolStripPanel;
        private BrariVanSearchToolStripPanel _searchToolStripPanel;
        private ValuePropositionPanel _valuePropositionPanel;
        private UserControl _navigationBarPanel;

        #endregion

        #region Properties

        /// <summary>
        /// Built on first read and kept until DisposeCore; InitializeCore reads it to attach the
        /// panel to the navigation bar.
        /// </summary>
        public override UserControl NavigationBarPanel
        {
            get
            {
                if (_navigationBarPanel == null)
                {
                    _navigationBarPanel = new ExperienceNavigationBar(this);
                }
                return _navigationBarPanel;
            }
        }

        #endregion

        #region Constructors

        internal ExperienceExplorer(ApplicationModule module, CommandBarCollection commandBars)
            : base(module, commandBars)
        {
        }
 
        #endregion

        #region Methods

        #region Protected Core

        protected override void InitializeCore()
        {
            SetUpCommands();

            // The item for this module is found by Module.Name, and the navigation panel is placed
            // inside that item.
            MainNavigationBar navigationBar = CommandBars[CommandBarName.NavigationBar] as MainNavigationBar;

            NavigationBarItem = navigationBar[Module.Name];
            navigationBar.AddContainerControl(NavigationBarItem, NavigationBarPanel);

            // Subscribing to the singleton manager keeps this explorer referenced until
            // DisposeCore removes these handlers.
            GuidedTaskManager.Instance.TaskStarted += new EventHandler<GuidedTaskEventArgs>(GuidedTaskStarted);
            GuidedTaskManager.Instance.TaskCompleted += new EventHandler<GuidedTaskEventArgs>(GuidedTaskCompleted);
        }

        /// <summary>
        /// Each name matches a command added by the module's LoadCommands and the CommandHandler
        /// name on its class. Each command is bound to this window, added to the explorer's command
        /// list and given an observer stored under the same name.
        /// </summary>
        private void SetUpCommands()
        {
            ApplicationCommand command = Module.Commands["SendUsAQuestion"];
            command.ApplicationWindow = this;
            CommandObserver observer = new CommandObserver(command);
            ExplorerCommands.Add(command);
            ExplorerCommandObservers.Add("SendUsAQuestion", observer);

            command = Module.Commands["SignUpForWebinar"];
            command.ApplicationWindow = this;
            observer = new CommandObserver(command);
            ExplorerCommands.Add(command);
            ExplorerCommandObservers.Add("SignUpForWebinar", observer);

            command = Module.Commands["StopGuidedTask"];
            command.ApplicationWindow = this;
            observer = new CommandObserver(command);
            ExplorerCommands.Add(command);
            ExplorerCommandObservers.Add("StopGuidedTask", observer);

            command = Module.Commands["ResetGuidedTaskProgress"];
            command.ApplicationWindow = this;
            observer = new CommandObserver(command);
            ExplorerCommands.Add(command);
            ExplorerCommandObservers.Add("ResetGuidedTaskProgress", observer);
        }

        protected override void ActivateCore()
        {
            // DeactivateCore undoes these steps: it shows the Edit menu again and removes the
            // toolbars and the View.Toolbars item.
            SetEditMenuVisible(false);

            SetupViewMenuItems(true);

            SetupToolbarItems(true);

            // The panel is created on the first activation only and reused afterwards; until then
            // BrowseControl returns null.
            if (_valuePropositionPanel == null)
            {
                using (new WaitCursor())
                {
                    _valuePropositionPanel = new ValuePropositionPanel();
                }
            }
            // Re-evaluates which registered commands are enabled, such as stop-task, which depends
            // on a guided task step running.
            ExplorerCommands.ValidateCommandsState();
        }

        private void SetEditMenuVisible(bool show)
        {
            MainMenuBar menuBar = CommandBars[CommandBarName.Menu] as MainMenuBar;
            MenuBarItem editMenu = menuBar["Edit"];
            editMenu.Visible = show;
        }
        
        protected override void DeactivateCore()
        {
            SetEditMenuVisible(true);

            SetupToolbarItems(false);

            SetupViewMenuItems(false);
        }

        /// <summary>
        /// Called with true from ActivateCore and with false from DeactivateCore, so the entry is
        /// present only while this explorer is active.
        /// </summary>
        private void SetupViewMenuItems(bool doAdd)
        {
            MainMenuBar menuBar = CommandBars[CommandBarName.Menu] as MainMenuBar;
            MenuBarItem viewMenu = menuBar["View"];

            if (doAdd)
            {
                viewMenu.Add("View.Toolbars", 534);
            }
            else
            {
                viewMenu.Remove("View.Toolbars");
            }
        }

        /// <summary>
        /// The panels are created once and rebuilt into the toolbar on every activation.
        /// Deactivation only asks the toolbar manager to clean up, which leaves the panels alive
        /// until DisposeCore.
        /// </summary>
        private void SetupToolbarItems(bool doAdd)
        {
            if (doAdd)
            {
                if (_standardToolStripPanel == null)
                {
                    _standardToolStripPanel = new ExperienceExplorerStandardToolStripPanel(this);
                }

                if (_searchToolStripPanel == null)
                {
                    _searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
                }
                _toolbarManager.BuildToolbar(_standardToolStripPanel, _searchToolStripPanel);
            }
            else
            {
                _toolbarManager.CleanUp();
            }
        }

        /// <summary>
        /// Closes the hosting form, if there is one, before disposing this explorer.
        /// </summary>
        protected override void CloseCore()
        {
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
            Dispose();
        }

        protected override void DisposeCore()
        {
            // Base cleanup runs first; then each owned panel is disposed and its field cleared, so
            // a later read of NavigationBarPanel would build a new panel.
            base.DisposeCore();
            if(_searchToolStripPanel != null)
            {
                _searchToolStripPanel.Dispose();
                _searchToolStripPanel = null;
            }

            if(_standardToolStripPanel != null)
            {
                _standardToolStripPanel.Dispose();
                _standardToolStripPanel = null;
            }

            if (_navigationBarPanel != null)
            {
                _navigationBarPanel.Dispose();
                _navigationBarPanel = null;
            }

            if (_valuePropositionPanel != null)
            {
                _valuePropositionPanel.Dispose();
                _valuePropositionPanel = null;
            }
            // Removing a newly created delegate works because delegates compare equal by target
            // and method; without this the manager singleton would keep calling into a disposed
            // explorer.
            GuidedTaskManager.Instance.TaskStarted -= new EventHandler<GuidedTaskEventArgs>(GuidedTaskStarted);
            GuidedTaskManager.Instance.TaskCompleted -= new EventHandler<GuidedTaskEventArgs>(GuidedTaskCompleted);
        }

        #endregion

        #endregion

        #region IExplorer Members

        public override UserControl BrowseControl
        {
            get 
            {
                return _valuePropositionPanel;
            }
        }

        public override object BrowseGrid
        {
            get { return null; }
        }

        public override EntityCollection Entities
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override EntityCollection SelectedEntities
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override ExplorerViewCollection Views
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Both handlers ignore the event data and only revalidate commands, so command enabling,
        /// such as stop-task's check of the current step, is refreshed whenever a task starts or
        /// completes.
        /// </summary>
        private void GuidedTaskStarted(object sender, GuidedTaskEventArgs e)
        {
            ExplorerCommands.ValidateCommandsState();
        }

        private void GuidedTaskCompleted(object sender, GuidedTaskEventArgs e)
        {
            ExplorerCommands.ValidateCommandsState();
        }

        #endregion
    }
}
