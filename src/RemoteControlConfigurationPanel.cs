/*
 * Edits the "RemoteControl" configuration section: an enabled flag, a program path and a command
 * line. PreBindPanelToData loads the section, BindPanelToData copies its values into the controls,
 * and PostBindPanelToData attaches the change handlers. Save writes the trimmed values back only
 * when the panel is dirty. BindPanelToData reads _configuration, so it depends on the section
 * having been loaded first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Edits the remote control settings (configuration section "RemoteControl"): whether
    /// technicians may take remote control of a computer, the remote control program they start
    /// and its command line, in which {0} stands for the computer name.
    /// </summary>
    public class RemoteControlConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        /// <summary>
        /// The configuration section and its parameters.
        /// </summary>
        public const string SectionName = "RemoteControl";
        /// <summary>
        /// Parameter keys inside the section; BindPanelToData and Save use the same constants, so
        /// renaming one moves where the value is both read and stored.
        /// </summary>
        private const string EnabledParameter = "Enabled";
        private const string ProgramPathParameter = "ProgramPath";
        private const string ArgumentsParameter = "Arguments";

        private const int PanelTitleMetadataId = 96010;
        private const int DescriptionMetadataId = 96011;
        private const int EnabledMetadataId = 96012;
        private const int ProgramPathMetadataId = 96013;
        private const int ArgumentsMetadataId = 96014;
        private const int PanelHelpContextId = 1005;

        #endregion

        #region Fields

        /// <summary>
        /// Null until PreBindPanelToData runs; Save checks for this.
        /// </summary>
        private ConfigurationSection _configuration;
        private TableLayoutPanel _layoutPanel;
        private BrariVanLabel _descriptionLabel;
        private BrariVanCheckBox _enabledCheckBox;
        private BrariVanLabeledTextBox _programPathTextBox;
        private BrariVanLabeledTextBox _argumentsTextBox;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="RemoteControlConfigurationPanel"/>.
        /// </summary>
        public RemoteControlConfigurationPanel()
        {
            InitializeComponent();
            Name = "RemoteControlConfigurationPanel";
            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            // The large image is converted from the icon to a bitmap; the small icon is used as it
            // is.
            _largeImage = Resources.RemoteControlIcon_48x48.ToBitmap();
            _smallIcon = Resources.RemoteControlIcon_16X16;
            _helpContextId = PanelHelpContextId;
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The key must stay equal to the Name set in the constructor.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "RemoteControlConfigurationPanel", PanelTitleMetadataId, Resources.RemoteControlIcon_16X16);
        }

        #endregion

        #region Data binding

        protected override void PreBindPanelToData()
        {
            _configuration = ConfigurationSection.Load(SectionName);
        }

        protected override void BindPanelToData()
        {
            // The flag is stored as text and compared without case to "True"; a missing value or
            // any other text, such as "yes", leaves the box unchecked. Save writes
            // bool.ToString(), "True" or "False", so the values read back correctly.
            _enabledCheckBox.Checked = string.Equals(_configuration.GetStringParameterValue(EnabledParameter, true), bool.TrueString, StringComparison.OrdinalIgnoreCase);
            // A missing value shows as an empty box rather than null.
            _programPathTextBox.Text = _configuration.GetStringParameterValue(ProgramPathParameter, true) ?? string.Empty;
            _argumentsTextBox.Text = _configuration.GetStringParameterValue(ArgumentsParameter, true) ?? string.Empty;
            // Sets the text boxes' enabled state to match the loaded flag; the change handlers are
            // not attached yet, so nothing is marked changed.
            UpdateControls();
        }

        protected override void PostBindPanelToData()
        {
            // Attached after binding, so loading the stored values does not mark the panel dirty.
            _enabledCheckBox.CheckedChanged += new EventHandler(EnabledCheckBox_CheckedChanged);
            _programPathTextBox.Control.TextChanged += new EventHandler(UIDataChanged);
            _argumentsTextBox.Control.TextChanged += new EventHandler(UIDataChanged);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Toggling updates the text boxes' enabled state before reporting the change.
        /// </summary>
        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        private void UIDataChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        private void UpdateControls()
        {
            // Disabled boxes keep their text, and Save still writes it whatever the checkbox
            // state.
            _programPathTextBox.Enabled = _enabledCheckBox.Checked;
            _argumentsTextBox.Enabled = _enabledCheckBox.Checked;
        }

        #endregion

        #region IConfigurationPanel Members

        /// <summary>
        /// Returns the control's Name, the key set in the constructor.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        /// <summary>
        /// Writes the settings when the panel was changed.
        /// </summary>
        public void Save()
        {
            // If the panel was never bound, _configuration is null and nothing is written.
            if (IsDirty && _configuration != null)
            {
                _configuration.SetParameterValue(EnabledParameter, _enabledCheckBox.Checked.ToString());
                // Surrounding spaces are removed, so "  tool.exe " is stored as "tool.exe".
                _configuration.SetParameterValue(ProgramPathParameter, _programPathTextBox.Text.Trim());
                _configuration.SetParameterValue(ArgumentsParameter, _argumentsTextBox.Text.Trim());
                // All three values are set before one SaveChanges call; PanelDataSaved is raised
                // only if that call returns.
                _configuration.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
            }
        }

        public void Cancel()
        {
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._layoutPanel = new TableLayoutPanel();
            this._descriptionLabel = new BrariVanLabel();
            this._enabledCheckBox = new BrariVanCheckBox();
            this._programPathTextBox = new BrariVanLabeledTextBox();
            this._argumentsTextBox = new BrariVanLabeledTextBox();
            this._layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 1;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.Controls.Add(this._descriptionLabel, 0, 0);
            this._layoutPanel.Controls.Add(this._enabledCheckBox, 0, 1);
            this._layoutPanel.Controls.Add(this._programPathTextBox, 0, 2);
            this._layoutPanel.Controls.Add(this._argumentsTextBox, 0, 3);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.RowCount = 4;
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.MaximumSize = new Size(450, 0);
            this._descriptionLabel.Margin = new Padding(0, 0, 0, 10);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Text = "Remote control";
            // 
            // _enabledCheckBox
            // 
            this._enabledCheckBox.AutoSize = true;
            this._enabledCheckBox.Name = "_enabledCheckBox";
            this._enabledCheckBox.TabIndex = 0;
            this._enabledCheckBox.Text = "Enable remote control";
            // 
            // _programPathTextBox
            // 
            this._programPathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._programPathTextBox.Caption = "Remote control program:";
            this._programPathTextBox.AutoSize = true;
            this._programPathTextBox.Name = "_programPathTextBox";
            this._programPathTextBox.Size = new Size(450, 21);
            this._programPathTextBox.TabIndex = 1;
            // 
            // _argumentsTextBox
            // 
            this._argumentsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._argumentsTextBox.Caption = "Command line:";
            this._argumentsTextBox.AutoSize = true;
            this._argumentsTextBox.Name = "_argumentsTextBox";
            this._argumentsTextBox.Size = new Size(450, 21);
            this._argumentsTextBox.TabIndex = 2;
            // 
            // RemoteControlConfigurationPanel
            // 
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.SetMetadataId(this._descriptionLabel, DescriptionMetadataId);
            this.SetMetadataId(this._enabledCheckBox, EnabledMetadataId);
            this.SetMetadataId(this._programPathTextBox, ProgramPathMetadataId);
            this.SetMetadataId(this._argumentsTextBox, ArgumentsMetadataId);
            this.Size = new Size(460, 200);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
