/*
 * Shows and saves the on/off setting for notification e-mails and lists the notification templates
 * that can be opened for editing. PreBindPanelToData loads the configuration section, which
 * BindPanelToData needs to fill the check box and the two template rows. PostBindPanelToData then
 * attaches the check-box handler. A check-box change calls DoPanelChanged, and Save writes the
 * setting back only while IsDirty is set. Each list row carries in its Tag the arguments for
 * OpenNotificationTemplateCommand, which the Edit button and a double-click run for the selected
 * row. Template edits do not go through Save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// E-mail notifications: whether BrariVan! sends notification e-mails (configuration section
    /// "EmailNotifications") and the notification templates, each opened for editing with
    /// <see cref="OpenNotificationTemplateCommand"/>.
    /// </summary>
    public class EmailNotificationsConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        /// <summary>
        /// PreBindPanelToData loads this section and parameter, and Save writes to the same ones,
        /// so both must name the same section and parameter.
        /// </summary>
        private const string SectionName = "EmailNotifications";
        private const string EnabledParameter = "Enabled";
        private const string ManualNotificationTemplateName = "ManualNotification";

        /// <summary>
        /// Localizer keys for the panel's texts. The last two are not shown here; AddTemplate hands
        /// them to the template dialog as its caption and description.
        /// </summary>
        private const int PanelTitleMetadataId = 96024;
        private const int DescriptionMetadataId = 96025;
        private const int EnabledMetadataId = 96026;
        private const int EditButtonMetadataId = 96027;
        private const int TemplateColumnMetadataId = 96028;
        private const int RecipientColumnMetadataId = 96029;
        private const int PersonRecipientMetadataId = 96030;
        private const int GroupRecipientMetadataId = 96031;
        private const int ManualNotificationMetadataId = 96032;
        private const int TemplateDialogCaptionMetadataId = 96033;
        private const int TemplateDialogDescriptionMetadataId = 96034;
        /// <summary>
        /// Serves as the help context of this panel and also of every template dialog opened from
        /// it, through AddTemplate.
        /// </summary>
        private const int PanelHelpContextId = 1003;

        #endregion

        #region Fields

        /// <summary>
        /// Stays null until PreBindPanelToData runs, which is why Save checks it before writing.
        /// </summary>
        private ConfigurationSection _configuration;
        private TableLayoutPanel _layoutPanel;
        private BrariVanLabel _descriptionLabel;
        private BrariVanCheckBox _enabledCheckBox;
        private ListView _templateListView;
        private ColumnHeader _templateColumnHeader;
        private ColumnHeader _recipientColumnHeader;
        private BrariVanButton _editButton;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="EmailNotificationsConfigurationPanel"/>.
        /// </summary>
        public EmailNotificationsConfigurationPanel()
        {
            InitializeComponent();
            Name = "EmailNotificationsConfigurationPanel";
            // The title is looked up in the add-in's localizer, under the same key that
            // GetDescriptor registers for the panel.
            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            _largeImage = Resources.EmailFromAddressConfig_48x48;
            _smallIcon = Resources.EmailFromAddressConfig_16x16;
            _helpContextId = PanelHelpContextId;
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The key must stay equal to the Name set in the constructor.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "EmailNotificationsConfigurationPanel", PanelTitleMetadataId, Resources.EmailFromAddressConfig_16x16);
        }

        #endregion

        #region Data binding

        protected override void PreBindPanelToData()
        {
            _configuration = ConfigurationSection.Load(SectionName);
        }

        protected override void BindPanelToData()
        {
            // Notifications are sent unless they were switched off.
            string enabled = _configuration.GetStringParameterValue(EnabledParameter, true);
            // A missing value counts as on, and so does any casing of "True". Anything else counts
            // as off. For example, null or "TRUE" checks the box, while "False" or "1" clears it.
            // Save writes bool.ToString(), which is "True" or "False", so a saved value reads back
            // the same.
            _enabledCheckBox.Checked = enabled == null || string.Equals(enabled, bool.TrueString, StringComparison.OrdinalIgnoreCase);

            _templateColumnHeader.Text = AdministrationAddIn.Instance.Localizer[TemplateColumnMetadataId];
            _recipientColumnHeader.Text = AdministrationAddIn.Instance.Localizer[RecipientColumnMetadataId];
            // Clearing first keeps a repeated bind from adding the two rows a second time.
            _templateListView.Items.Clear();
            // Both rows use the same template name and differ only in RecipientType. The template
            // dialog tells them apart through that argument.
            AddTemplate(ManualNotificationTemplateName, ManualNotificationMetadataId, RecipientType.Person, PersonRecipientMetadataId);
            AddTemplate(ManualNotificationTemplateName, ManualNotificationMetadataId, RecipientType.Group, GroupRecipientMetadataId);
            UpdateControls();
        }

        protected override void PostBindPanelToData()
        {
            // Attached after binding, so loading the stored value does not mark the panel dirty.
            _enabledCheckBox.CheckedChanged += new EventHandler(EnabledCheckBox_CheckedChanged);
        }

        /// <summary>
        /// Builds one row: the localized template name, then the recipient text as a sub-item. The
        /// row's Tag holds a ready OpenNotificationTemplateCommandEventArgs, which EditTemplate
        /// later casts back and passes to the command unchanged.
        /// </summary>
        private void AddTemplate(string templateName, int nameMetadataId, RecipientType recipientType, int recipientMetadataId)
        {
            ListViewItem item = new ListViewItem(AdministrationAddIn.Instance.Localizer[nameMetadataId]);
            item.SubItems.Add(AdministrationAddIn.Instance.Localizer[recipientMetadataId]);
            OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
            args.TemplateName = templateName;
            args.RecipientType = recipientType;
            args.DialogCaptionMetadataId = TemplateDialogCaptionMetadataId;
            args.DescriptionMetadataId = TemplateDialogDescriptionMetadataId;
            args.HelpContextId = PanelHelpContextId;
            item.Tag = args;
            _templateListView.Items.Add(item);
        }

        #endregion

        #region Event Handlers

        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        private void TemplateListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void EditTemplate(object sender, EventArgs e)
        {
            // The Edit button and a double-click on the list both arrive here. The count check
            // stops the command from running when no row is selected.
            if (_templateListView.SelectedItems.Count == 1)
            {
                // The template dialog saves the template in its own session.
                new OpenNotificationTemplateCommand().Execute(this,
                    (OpenNotificationTemplateCommandEventArgs)_templateListView.SelectedItems[0].Tag);
            }
        }

        private void UpdateControls()
        {
            // MultiSelect is off, so at most one row can be selected. The button is enabled only
            // while one row is.
            _editButton.Enabled = _templateListView.SelectedItems.Count == 1;
        }

        #endregion

        #region IConfigurationPanel Members

        /// <summary>
        /// Explicit implementation that hands the interface the control's Name,
        /// "EmailNotificationsConfigurationPanel".
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        /// <summary>
        /// Writes the setting when it was changed.
        /// </summary>
        public void Save()
        {
            // Does nothing unless the panel is dirty and its section was loaded. A panel that was
            // never bound therefore never writes.
            if (IsDirty && _configuration != null)
            {
                // Stored as "True" or "False", which matches what BindPanelToData accepts as
                // enabled.
                _configuration.SetParameterValue(EnabledParameter, _enabledCheckBox.Checked.ToString());
                _configuration.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
            }
        }

        /// <summary>
        /// Before Save, nothing has been written, since the setting exists only in the check box.
        /// Template edits are saved by their own dialog, so there is nothing to roll back here.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Lays the controls out in four stacked rows. Only the third row, the template list, takes
        /// a percentage, so it absorbs any extra height. The column header texts are left empty
        /// here; BindPanelToData fills them from the localizer.
        /// </summary>
        private void InitializeComponent()
        {
            this._layoutPanel = new TableLayoutPanel();
            this._descriptionLabel = new BrariVanLabel();
            this._enabledCheckBox = new BrariVanCheckBox();
            this._templateListView = new ListView();
            this._templateColumnHeader = new ColumnHeader();
            this._recipientColumnHeader = new ColumnHeader();
            this._editButton = new BrariVanButton();
            this._layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 1;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.Controls.Add(this._descriptionLabel, 0, 0);
            this._layoutPanel.Controls.Add(this._enabledCheckBox, 0, 1);
            this._layoutPanel.Controls.Add(this._templateListView, 0, 2);
            this._layoutPanel.Controls.Add(this._editButton, 0, 3);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.RowCount = 4;
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._layoutPanel.RowStyles.Add(new RowStyle());
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.MaximumSize = new Size(450, 0);
            this._descriptionLabel.Margin = new Padding(0, 0, 0, 10);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Text = "E-mail notifications";
            // 
            // _enabledCheckBox
            // 
            this._enabledCheckBox.AutoSize = true;
            this._enabledCheckBox.Name = "_enabledCheckBox";
            this._enabledCheckBox.TabIndex = 0;
            this._enabledCheckBox.Text = "Send e-mail notifications";
            // 
            // _templateListView
            // 
            this._templateListView.Columns.AddRange(new ColumnHeader[] { this._templateColumnHeader, this._recipientColumnHeader });
            this._templateListView.Dock = DockStyle.Fill;
            this._templateListView.FullRowSelect = true;
            this._templateListView.HideSelection = false;
            this._templateListView.MultiSelect = false;
            this._templateListView.Name = "_templateListView";
            this._templateListView.TabIndex = 1;
            this._templateListView.View = View.Details;
            this._templateListView.SelectedIndexChanged += new EventHandler(this.TemplateListView_SelectedIndexChanged);
            this._templateListView.DoubleClick += new EventHandler(this.EditTemplate);
            this._templateColumnHeader.Width = 250;
            this._recipientColumnHeader.Width = 150;
            // 
            // _editButton
            // 
            this._editButton.AutoSize = true;
            this._editButton.Name = "_editButton";
            this._editButton.TabIndex = 2;
            this._editButton.Text = "Edit...";
            this._editButton.Click += new EventHandler(this.EditTemplate);
            // 
            // EmailNotificationsConfigurationPanel
            // 
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.SetMetadataId(this._descriptionLabel, DescriptionMetadataId);
            this.SetMetadataId(this._enabledCheckBox, EnabledMetadataId);
            this.SetMetadataId(this._editButton, EditButtonMetadataId);
            this.Size = new Size(460, 300);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
