using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Configuration;
using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class BrariVanConfigurationPanel : BrariVanPanel, IWizardPanel
    {
        #region Constants

        private const int FailedToSaveDialogTitle = 619;
        private const int FailedToSaveDialogText = 620;

        #endregion

        #region Instance variables

        protected IAdministrationConsole    _administrationConsole;
        protected BrariVan.Core.Configuration.Configuration _configurationService;
        protected bool                      _isDirty;
        protected int                       _helpContextId;
        protected string _title;
        protected ConfigurationPanelCollection _configurationPanels;
        protected ConfigurationPanelDescriptor _configurationPanelDescriptor = null;
        private string _decision = "noDecision";

        // Wizard variables
        protected Image _largeImage = null;
        protected Icon _smallIcon = null;
        private bool _wizardMode = false;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Events and event handling

        /// <summary>
		/// Raised when panel's state or data changes
		/// </summary>
        public event PanelChangedEventHandler PanelChanged;
        /// <summary>
        /// A handler of any event triggered by a process ending
        /// </summary>
        public event EventHandler<ProcessStopEventArgs> ProcessStopped;
        /// <summary>
        /// A handler of any event which states that a process can start
        /// </summary>
        public event EventHandler ProcessCanStart;
        /// <summary>
        /// A handler of any event which states that a process can not be started
        /// </summary>
        public event EventHandler ProcessCanNotStart;

        /// <summary>
		/// Rises <see cref="PanelChanged"/> event and sets IsDirty flag 
		/// </summary>
		/// <param name="changeType">Type of the panel change <see cref="ConfigurationPanelChangeType"/></param>
		protected void DoPanelChanged(ConfigurationPanelChangeType changeType)
		{
            // Subscribers run before the dirty flag is updated, so a handler reading IsDirty still
            // sees the previous state.
            if (PanelChanged != null)
            {
                PanelChanged(new PanelChangedEventArgs(changeType));
            }

            // Any change type other than data-changed or reset-to-default clears the dirty flag,
            // so ValidateAndSave will then skip saving.
            if (changeType == ConfigurationPanelChangeType.PanelDataChanged ||
                changeType == ConfigurationPanelChangeType.PanelDataResetToDefault)
            {
                //panel data modified event
                _isDirty = true;
            }
            else
            {
                _isDirty = false;
            }
		}

        #endregion

        #region Properties
        
        /// <summary>
        /// ErrorCode for save error.
        /// </summary>
        protected virtual ErrorCode SaveErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.SaveSettingsError;
            }
        }
        /// <summary>
        /// ErrorCode for load error.
        /// </summary>
        protected virtual ErrorCode LoadErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.LoadSettingsError;
            }
        }
        /// <summary>
        /// Administration Console interface.
        /// </summary>
        protected IAdministrationConsole AdministrationConsole
        {
            get
            {
                return _administrationConsole;
            }
        }

        /// <summary>
        /// Configuration Service interface.
        /// </summary>
        protected BrariVan.Core.Configuration.Configuration ConfigurationService
        {
            get
            {
                // Fetched on first use and then cached, so subclasses should use this property
                // rather than the raw field, which may still be null.
                if (_configurationService == null)
                {
                    _configurationService = ConfigurationFactory.GetInstance();
                }
                return _configurationService;
            }
        }

        /// <summary>
        /// Panel help context id
        /// </summary>
        public int HelpContextId
        {
            get
            {
                return _helpContextId;
            }
            set
            {
                _helpContextId = value;
            }
        }

        /// <summary>
        /// Returns true is it's data have changed
        /// </summary>
        public virtual bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            protected set
            {
                _isDirty = value;
            }
        }
        /// <summary>
        /// Content of this configuration panel
        /// </summary>
        public UserControl UIControl
        {
            get
            {
                return this;
            }
        }
        /// <summary>
        /// Panel title
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            protected set
            {
                _title = value;
            }
        }

        /// <summary>
        /// Panel large image
        /// </summary>
        public Image LargeImage
        {
            get
            {
                return _largeImage;
            }
            set
            {
                _largeImage = value;
            }
        }

        /// <summary>
        /// Panel small icon
        /// </summary>
        public Icon SmallIcon
        {
            get
            {
                return _smallIcon;
            }
            set
            {
                _smallIcon = value;
            }
        }
        
        /// <summary>
        /// Returns collection of sub configuration panels
        /// </summary>
        public ConfigurationPanelCollection ConfigurationPanels
        {
            get
            {
                return _configurationPanels;
            }
        }

        /// <summary>
        /// Gets the configuration panel descriptor.
        /// </summary>
        public ConfigurationPanelDescriptor ConfigurationPanelDescriptor
        {
            get
            {
                return _configurationPanelDescriptor;
            }

            set
            {
                _configurationPanelDescriptor = value;
            }
        }

        #endregion

        #region Constructors

        public BrariVanConfigurationPanel() 
        {
            InitializeComponent();
            _configurationPanels = new ConfigurationPanelCollection();
        }

        /// <summary>
        /// Initializes the configuration panel
        /// </summary>
        /// <param name="administrationConsole">Administration console.</param>
        public virtual void Initialize(IAdministrationConsole administrationConsole)
        {
            _administrationConsole = administrationConsole;
        }

        /// <summary>
        /// Validates the panel and saves the panel.
        /// </summary>
        public virtual void ValidateAndSave()
        {
            // only validate and save if the panel is dirty.
            // this will ensure our data has at least changed from what it was,
            // instead of saving a validation for the sake of doing so.
            if (this is IConfigurationPanel)
            {
                //only validate and save if the panel is dirty
                if (((IConfigurationPanel)this).IsDirty)
                {
                    //Validate the panel and controls
                    if (this.ValidateChildren())
                    {
                        ((IConfigurationPanel)this).Save();
                    }
                    else
                    {
                        ((IConfigurationPanel)this).Show();
                        // The panel is shown first so the user sees the failing controls when the
                        // error surfaces; SaveWizardPanel catches this code specifically.
                        throw new ApplicationErrorException(AdministrationModuleErrorCode.AdministrationConsolePanelValidationError);
                    }
                }
            }
        }

        /// <summary>
        /// This method fires the "before show panel" event for the panel descriptor.
        /// </summary>
        public virtual void Show()
        {
            if (_configurationPanelDescriptor != null)
            {
                _configurationPanelDescriptor.DoShowPanel();
            }
        }

        protected virtual void ShowValidationErrorDialog()
        {
            TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(FailedToSaveDialogText),
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(FailedToSaveDialogTitle),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Called when a wizard panel needs to save its data.
        /// This method calls ValidateAndSave() on its implicit this panel.
        /// If saving fails (validation fails) a validation error dialog is shown and false is returned.
        /// </summary>
        /// <returns>True if the save succeeded; otherwise false.</returns>
        private bool SaveWizardPanel()
        {
            // user pressed Finish. we should execute validateandsave
            bool saved = true;
            // A panel that does not implement IConfigurationPanel is treated as saved, so wizard
            // navigation proceeds without saving.
            if (this is IConfigurationPanel)
            {
                try
                {
                    ((IConfigurationPanel)this).ValidateAndSave();
                }
                catch (BaseException be)
                {
                    // false tells the caller to cancel navigation.
                    saved = false;
                    if (be.ErrorCode == AdministrationModuleErrorCode.AdministrationConsolePanelValidationError)
                    {
                        ShowValidationErrorDialog();
                    }
                    else
                    {
                        // Only validation failures become a dialog; every other BaseException
                        // escapes to the wizard unchanged.
                        throw;
                    }
                }
            }
            return saved;
        }

        #endregion

        #region IWizardPanel Members

        /// <summary>
        /// Wizard decision value.
        /// </summary>
        public virtual string Decision
        {
            get
            {
                return _decision;
            }
            set
            {
                _decision = value;
            }
        }

        /// <summary>
        /// Indicates whether the panel is executed in the wizard mode or not.
        /// </summary>
        public virtual bool WizardMode
        {
            get
            {
                return _wizardMode;
            }
            set
            {
                _wizardMode = value;
            }
        }

        /// <summary>
        /// Default implementation of the finish event handler inside the wizard.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">CancelEventArgs. If set to true, stops the finish function from firing.</param>
        public virtual void FinishWizard(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A failed validation cancels Finish so the wizard stays open on this page with its
            // data intact.
            bool saved = SaveWizardPanel();
            if (saved == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Default implementation of the NextPage event handler inside a wizard.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">CancelEventArgs. If set to true, stops the next page function from firing.</param>
        public virtual void NextPage(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Moving forward requires a successful save, so an invalid page blocks Next;
            // PreviousPage deliberately skips this check.
            bool saved = SaveWizardPanel();
            if (saved == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Default implementation of the PreviousPage event handler inside a wizard.  Does nothing.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">CancelEventArgs. If set to true, stops the previous page function from firing.</param>
        public virtual void PreviousPage(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #endregion
        #region EventHandlers Functions

        /// <summary>
        /// Fires the process stopped event
        /// </summary>
        /// <param name="moveToTheNextPage"></param>
        public virtual void FireProcessStoppedEvent(bool moveToTheNextPage)
        {
            //throw the event
            if (ProcessStopped != null)
            {
                ProcessStopped(this, new ProcessStopEventArgs(moveToTheNextPage));
            }
        }
        /// <summary>
        /// Fires the process should start event
        /// </summary>
        public virtual void FireProcessCanStartEvent()
        {
            //throw the event
            if (ProcessCanStart != null)
            {
                ProcessCanStart(this, new EventArgs());
            }
        }
        /// <summary>
        /// Fires the process should not start event
        /// </summary>
        public virtual void FireProcessCanNotStartEvent()
        {
            //throw the event
            if (ProcessCanNotStart != null)
            {
                ProcessCanNotStart(this, new EventArgs());
            }
        }
        /// <summary>
        /// Default implementation of the StartProcess event handler inside a wizard
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">CancelEventArgs. If set to true, stops the StartProcess function from firing</param>
        public virtual void StartProcess(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Default implementation of the StopProcess event handler inside a wizard
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">CancelEventArgs. If set to true, stops the StopProcess function from firing</param>
        public virtual void StopProcess(object sender, CancelEventArgs e)
        {
        }

        #endregion

        #region Help handler

        /// <summary>
        /// Invokes Help window
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Cancel event arguments</param>
        public virtual void Help(object sender, CancelEventArgs e)
        {
            // Uses whatever HelpContextId was last assigned; it stays 0 unless a subclass or
            // caller sets it.
            AdministrationAddIn.Instance.AdministrationModule.ShowApplicationHelpWindow(ParentBrariVanForm, HelpContextId);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ConsolidateMetadataIds runs during construction, before _configurationPanels is assigned
        /// and before Initialize provides the console.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // BrariVanConfigurationPanel
            // 
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "BrariVanConfigurationPanel";
            //call the user metadata Ids consolidation method
            ConsolidateMetadataIds();
            this.ResumeLayout(false);

        }

        #endregion

        #region IWizardPanel Members


        string IWizardPanel.Name
        {
            // Explicit implementation returns the control's Name, which the designer sets to the
            // class name unless a subclass changes it.
            get { return base.Name; }
        }

        #endregion
    }
}
