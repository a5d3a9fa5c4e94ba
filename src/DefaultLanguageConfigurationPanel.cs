/*
 * Shows the supported languages in a drop-down list, preselects the stored system language and
 * writes the choice back on Save. PreBindPanelToData creates a new configuration object,
 * BindPanelToData fills the combo box from it, and only then is the change handler attached. From
 * then on, each selection change shows the restart notice and reports the panel as changed. Save
 * writes only when the panel is dirty, then flags the console for a restart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.Configuration;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Edits the system default language (<see cref="SystemLanguageConfiguration"/>), the language
    /// of users and technicians who have not chosen their own. The new language is used after a
    /// restart.
    /// </summary>
    public class DefaultLanguageConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        private const int PanelTitleMetadataId = 96008;
        private const int DescriptionMetadataId = 96009;
        private const int LanguageMetadataId = 954;
        private const int RestartNoticeMetadataId = 4823;
        private const int PanelHelpContextId = 1000;

        #endregion

        #region Fields

        /// <summary>
        /// Created in PreBindPanelToData; Save checks it for null in case it runs before any bind.
        /// </summary>
        private SystemLanguageConfiguration _configuration;
        private TableLayoutPanel _layoutPanel;
        private BrariVanLabel _descriptionLabel;
        private BrariVanLabeledComboBox _languageComboBox;
        private BrariVanLabel _restartLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="DefaultLanguageConfigurationPanel"/>.
        /// </summary>
        public DefaultLanguageConfigurationPanel()
        {
            InitializeComponent();
            Name = "DefaultLanguageConfigurationPanel";
            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            _largeImage = Resources.language;
            _smallIcon = Resources._59___language_16x16;
            _helpContextId = PanelHelpContextId;
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The key must stay equal to the Name set in the constructor.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "DefaultLanguageConfigurationPanel", PanelTitleMetadataId, Resources._59___language_16x16);
        }

        #endregion

        #region Data binding

        protected override void PreBindPanelToData()
        {
            _configuration = new SystemLanguageConfiguration();
        }

        protected override void BindPanelToData()
        {
            ComboBox comboBox = _languageComboBox.ComboBox;
            // DropDownList allows only list entries, never typed text, so the selected item is a
            // LanguageDetail or null.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Cleared so that binding again does not duplicate the languages.
            comboBox.Items.Clear();
            foreach (LanguageDetail language in _configuration.SupportedLanguages)
            {
                comboBox.Items.Add(language);
            }
            LanguageDetail current = _configuration.SystemLanguage;
            // Setting SelectedItem to an object missing from Items leaves nothing selected, so the
            // list and the stored language go through EnsureValueIsInList first.
            EnsureValueIsInList(comboBox.Items, current);
            comboBox.SelectedItem = current;
        }

        protected override void PostBindPanelToData()
        {
            // Attached after binding, so loading the stored language does not mark the panel
            // dirty.
            _languageComboBox.ComboBox.SelectedIndexChanged += new EventHandler(LanguageComboBox_SelectedIndexChanged);
        }

        #endregion

        #region Event Handlers

        private void LanguageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Once shown, the notice stays visible even if the original language is picked again.
            _restartLabel.Visible = true;
            // Save acts only when IsDirty is true.
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        #endregion

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        /// <summary>
        /// Stores the chosen language and asks the console for a restart notice.
        /// </summary>
        public void Save()
        {
            // Nothing is written unless the panel is dirty and has been bound.
            if (IsDirty && _configuration != null)
            {
                LanguageDetail language = _languageComboBox.ComboBox.SelectedItem as LanguageDetail;
                // With no selection, nothing is stored and no restart is requested, but
                // PanelDataSaved is still reported.
                if (language != null)
                {
                    _configuration.SystemLanguage = language;
                    _configuration.SaveChanges();
                    if (AdministrationConsole != null)
                    {
                        AdministrationConsole.NeedRestartForSettingToTakeEffect = true;
                    }
                }
                DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
            }
        }

        public void Cancel()
        {
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The restart label starts hidden, and its text appears only after a selection change. The
        /// metadata leaves are matched to the controls by ComponentName, which must equal each
        /// control's Name.
        /// </summary>
        private void InitializeComponent()
        {
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataLeaf languageComboBoxMetadata = new MetadataLeaf();
            MetadataLeaf restartLabelMetadata = new MetadataLeaf();
            this._layoutPanel = new TableLayoutPanel();
            this._descriptionLabel = new BrariVanLabel();
            this._languageComboBox = new BrariVanLabeledComboBox();
            this._restartLabel = new BrariVanLabel();
            this._layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 1;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.Controls.Add(this._descriptionLabel, 0, 0);
            this._layoutPanel.Controls.Add(this._languageComboBox, 0, 1);
            this._layoutPanel.Controls.Add(this._restartLabel, 0, 2);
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
            this._descriptionLabel.Text = "The default language of BrariVan!.";
            // 
            // _languageComboBox
            // 
            this._languageComboBox.Caption = "Language:";
            this._languageComboBox.Name = "_languageComboBox";
            this._languageComboBox.AutoSize = true;
            this._languageComboBox.Size = new Size(300, 36);
            this._languageComboBox.TabIndex = 0;
            // 
            // _restartLabel
            // 
            this._restartLabel.AutoSize = true;
            this._restartLabel.Margin = new Padding(0, 10, 0, 0);
            this._restartLabel.Name = "_restartLabel";
            this._restartLabel.Text = "The new language is used after BrariVan! is restarted.";
            this._restartLabel.Visible = false;
            // 
            // DefaultLanguageConfigurationPanel
            // 
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            descriptionLabelMetadata.ComponentName = "_descriptionLabel";
            descriptionLabelMetadata.Id = DescriptionMetadataId;
            languageComboBoxMetadata.ComponentName = "_languageComboBox";
            languageComboBoxMetadata.Id = LanguageMetadataId;
            restartLabelMetadata.ComponentName = "_restartLabel";
            restartLabelMetadata.Id = RestartNoticeMetadataId;
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(languageComboBoxMetadata);
            this.MetadataIds.Add(restartLabelMetadata);
            this.Size = new Size(460, 200);
            this.ConsolidateMetadataIds();
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
