/*
 * Edits the "SystemHealthMonitorWorkOrderGeneration" configuration section, which holds whether
 * failures create work orders and the technician they go to. The base panel's binding steps run in
 * order. PreBindPanelToData loads the section, BindPanelToData fills the check box and the
 * technician list from it, and PostBindPanelToData only then attaches the change handlers. Each
 * user change raises PanelDataChanged, and ticking or unticking the check box also enables or
 * disables the technician list. Save writes both parameters and saves the section only when the
 * panel is dirty. Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Edits how the system health monitor reports problems as work orders (configuration
    /// section "SystemHealthMonitorWorkOrderGeneration"): whether a work order is created when a
    /// monitored item fails, and the technician it is assigned to.
    /// </summary>
    public class SystemHealthMonitorWorkOrderGenerationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        /// <summary>
        /// The configuration section and its parameters.
        /// </summary>
        public const string SectionName = "SystemHealthMonitorWorkOrderGeneration";
        /// <summary>
        /// Names of the two parameters inside the section. They are read in BindPanelToData and
        /// written in Save.
        /// </summary>
        private const string EnabledParameter = "CreateWorkOrders";
        private const string TechnicianParameter = "AssignedTechnician";

        private const int PanelTitleMetadataId = 96015;
        private const int DescriptionMetadataId = 96016;
        private const int EnabledMetadataId = 96017;
        private const int TechnicianMetadataId = 96018;
        private const int PanelHelpContextId = 1096;

        #endregion

        #region Fields

        /// <summary>
        /// Null until PreBindPanelToData runs. BindPanelToData relies on it already being loaded,
        /// and Save skips writing while it is null.
        /// </summary>
        private ConfigurationSection _configuration;
        private TableLayoutPanel _layoutPanel;
        private BrariVanLabel _descriptionLabel;
        private BrariVanCheckBox _enabledCheckBox;
        private BrariVanLabeledComboBox _technicianComboBox;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="SystemHealthMonitorWorkOrderGenerationPanel"/>.
        /// </summary>
        public SystemHealthMonitorWorkOrderGenerationPanel()
        {
            InitializeComponent();
            // Must equal the key given in GetDescriptor, and IConfigurationPanel.Name returns it.
            Name = "SystemHealthMonitorWorkOrderGenerationPanel";
            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            _largeImage = Resources.WOGeneration_48x48;
            _smallIcon = Resources.WOGeneration_16x16;
            _helpContextId = PanelHelpContextId;
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The key must stay equal to the Name set in the constructor.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "SystemHealthMonitorWorkOrderGenerationPanel", PanelTitleMetadataId, Resources.WOGeneration_16x16);
        }

        #endregion

        #region Data binding

        protected override void PreBindPanelToData()
        {
            _configuration = ConfigurationSection.Load(SectionName);
        }

        protected override void BindPanelToData()
        {
            // The check box is ticked only when the stored text is "True" in any letter case, so a
            // missing or other value leaves it unticked. Save writes bool.ToString(), which gives
            // "True" or "False" and reads back the same way.
            _enabledCheckBox.Checked = string.Equals(_configuration.GetStringParameterValue(EnabledParameter, true), bool.TrueString, StringComparison.OrdinalIgnoreCase);
            // Lists every technician's name. DropDownList means the user can only pick a listed
            // name, not type one.
            TechnicianInfoCollection technicians = AdministrationFactory.GetInstance(TDE.Credentials).GetAllTechnicianInfos(TDE.Credentials);
            _technicianComboBox.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _technicianComboBox.ComboBox.Items.Clear();
            foreach (TechnicianInfo technician in technicians)
            {
                _technicianComboBox.ComboBox.Items.Add(technician.Name);
            }
            string assigned = _configuration.GetStringParameterValue(TechnicianParameter, true);
            // An empty or missing stored technician leaves the list with nothing selected.
            if (!string.IsNullOrEmpty(assigned))
            {
                EnsureValueIsInList(_technicianComboBox.ComboBox.Items, assigned);
                _technicianComboBox.ComboBox.SelectedItem = assigned;
            }
            // The technician list follows the check box's state from the start, before any handler
            // is attached.
            UpdateControls();
        }

        protected override void PostBindPanelToData()
        {
            // Attached after binding, so loading the stored values does not mark the panel dirty.
            _enabledCheckBox.CheckedChanged += new EventHandler(EnabledCheckBox_CheckedChanged);
            // Attached together with the check box handler, after binding, for the same reason.
            _technicianComboBox.ComboBox.SelectedIndexChanged += new EventHandler(UIDataChanged);
        }

        #endregion

        #region Event Handlers

        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The enabled state is updated before the change is reported.
            UpdateControls();
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        private void UIDataChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        private void UpdateControls()
        {
            _technicianComboBox.Enabled = _enabledCheckBox.Checked;
        }

        #endregion

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            // This is the Name set in the constructor, which must stay equal to the descriptor
            // key.
            get { return base.Name; }
        }

        /// <summary>
        /// Writes the settings when the panel was changed.
        /// </summary>
        public void Save()
        {
            // An unchanged panel writes nothing and raises no PanelDataSaved.
            if (IsDirty && _configuration != null)
            {
                _configuration.SetParameterValue(EnabledParameter, _enabledCheckBox.Checked.ToString());
                // SelectedItem is null when no technician is chosen, and that null is what gets
                // written.
                _configuration.SetParameterValue(TechnicianParameter, _technicianComboBox.ComboBox.SelectedItem as string);
                // Both parameters are set before one SaveChanges, so they are saved together.
                _configuration.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
            }
        }

        /// <summary>
        /// Writes nothing and raises no event. Only Save changes the section.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// SetMetadataId links the description, the check box and the technician list to their
        /// localizer ids.
        /// </summary>
        private void InitializeComponent()
        {
            this._layoutPanel = new TableLayoutPanel();
            this._descriptionLabel = new BrariVanLabel();
            this._enabledCheckBox = new BrariVanCheckBox();
            this._technicianComboBox = new BrariVanLabeledComboBox();
            this._layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 1;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.Controls.Add(this._descriptionLabel, 0, 0);
            this._layoutPanel.Controls.Add(this._enabledCheckBox, 0, 1);
            this._layoutPanel.Controls.Add(this._technicianComboBox, 0, 2);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.RowCount = 3;
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.MaximumSize = new Size(450, 0);
            this._descriptionLabel.Margin = new Padding(0, 0, 0, 10);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Text = "Work order generation";
            // 
            // _enabledCheckBox
            // 
            this._enabledCheckBox.AutoSize = true;
            this._enabledCheckBox.Name = "_enabledCheckBox";
            this._enabledCheckBox.TabIndex = 0;
            this._enabledCheckBox.Text = "Create a work order when a monitored item fails";
            // 
            // _technicianComboBox
            // 
            this._technicianComboBox.Caption = "Assign the work orders to:";
            this._technicianComboBox.AutoSize = true;
            this._technicianComboBox.Name = "_technicianComboBox";
            this._technicianComboBox.Size = new Size(300, 21);
            this._technicianComboBox.TabIndex = 1;
            // 
            // SystemHealthMonitorWorkOrderGenerationPanel
            // 
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.SetMetadataId(this._descriptionLabel, DescriptionMetadataId);
            this.SetMetadataId(this._enabledCheckBox, EnabledMetadataId);
            this.SetMetadataId(this._technicianComboBox, TechnicianMetadataId);
            this.Size = new Size(460, 200);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
