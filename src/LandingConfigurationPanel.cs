using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The panel shown for a group node of the administration console (configuration, base data,
    /// e-mail, directory importer, reporting, ...): its large image, title, description and usage
    /// text, and one link per child panel that selects that child in the console tree.
    /// </summary>
    public class LandingConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Fields

        private readonly ConfigurationPanelDescriptorCollection _childDescriptors;
        private TableLayoutPanel _layoutPanel;
        private PictureBox _imagePictureBox;
        private Label _titleLabel;
        private Label _descriptionLabel;
        private Label _usageLabel;
        private FlowLayoutPanel _linksPanel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a landing panel.
        /// </summary>
        /// <param name="panelName">The panel's name, the key of its descriptor.</param>
        /// <param name="title">The title.</param>
        /// <param name="helpContextId">Help topic id, -1 for none.</param>
        /// <param name="description">What the group of panels is for.</param>
        /// <param name="usageDescription">How to use the panels below.</param>
        /// <param name="largeImage">The image shown beside the title.</param>
        /// <param name="smallIcon">The icon of the console node.</param>
        /// <param name="childDescriptors">The panels below this one; each gets a link.</param>
        public LandingConfigurationPanel(string panelName, string title, int helpContextId, string description,
            string usageDescription, Image largeImage, Icon smallIcon, ConfigurationPanelDescriptorCollection childDescriptors)
        {
            InitializeComponent();
            Name = panelName;
            _title = title;
            _helpContextId = helpContextId;
            _largeImage = largeImage;
            _smallIcon = smallIcon;
            _childDescriptors = childDescriptors ?? new ConfigurationPanelDescriptorCollection();

            _imagePictureBox.Image = largeImage;
            _titleLabel.Text = title;
            _descriptionLabel.Text = description;
            _usageLabel.Text = usageDescription;
            _usageLabel.Visible = _childDescriptors.Count > 0 && !string.IsNullOrEmpty(usageDescription);
            BuildLinks();
        }

        #endregion

        #region Methods

        private void BuildLinks()
        {
            foreach (ConfigurationPanelDescriptor descriptor in _childDescriptors)
            {
                LinkLabel link = new LinkLabel();
                link.AutoSize = true;
                link.Text = descriptor.Title;
                link.Tag = descriptor;
                link.Margin = new Padding(20, 3, 3, 3);
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(ChildLink_LinkClicked);
                _linksPanel.Controls.Add(link);
            }
        }

        private void ChildLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The console tree node of the descriptor listens to ShowPanel and selects itself,
            // which shows the child panel.
            ConfigurationPanelDescriptor descriptor = ((Control)sender).Tag as ConfigurationPanelDescriptor;
            if (descriptor != null)
            {
                descriptor.DoShowPanel();
            }
        }

        #endregion

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        /// <summary>
        /// A landing panel holds no settings, so there is nothing to save.
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// Nothing to roll back.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._layoutPanel = new TableLayoutPanel();
            this._imagePictureBox = new PictureBox();
            this._titleLabel = new Label();
            this._descriptionLabel = new Label();
            this._usageLabel = new Label();
            this._linksPanel = new FlowLayoutPanel();
            this._layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 2;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.Controls.Add(this._imagePictureBox, 0, 0);
            this._layoutPanel.Controls.Add(this._titleLabel, 1, 0);
            this._layoutPanel.Controls.Add(this._descriptionLabel, 0, 1);
            this._layoutPanel.Controls.Add(this._usageLabel, 0, 2);
            this._layoutPanel.Controls.Add(this._linksPanel, 0, 3);
            this._layoutPanel.SetColumnSpan(this._descriptionLabel, 2);
            this._layoutPanel.SetColumnSpan(this._usageLabel, 2);
            this._layoutPanel.SetColumnSpan(this._linksPanel, 2);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.RowCount = 4;
            this._layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // _imagePictureBox
            // 
            this._imagePictureBox.Name = "_imagePictureBox";
            this._imagePictureBox.Size = new Size(48, 48);
            this._imagePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // _titleLabel
            // 
            this._titleLabel.Anchor = AnchorStyles.Left;
            this._titleLabel.AutoSize = true;
            this._titleLabel.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this._titleLabel.Name = "_titleLabel";
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.MaximumSize = new Size(560, 0);
            this._descriptionLabel.Margin = new Padding(3, 10, 3, 3);
            this._descriptionLabel.Name = "_descriptionLabel";
            // 
            // _usageLabel
            // 
            this._usageLabel.AutoSize = true;
            this._usageLabel.MaximumSize = new Size(560, 0);
            this._usageLabel.Margin = new Padding(3, 10, 3, 3);
            this._usageLabel.Name = "_usageLabel";
            // 
            // _linksPanel
            // 
            this._linksPanel.Dock = DockStyle.Fill;
            this._linksPanel.FlowDirection = FlowDirection.TopDown;
            this._linksPanel.Name = "_linksPanel";
            this._linksPanel.WrapContents = false;
            // 
            // LandingConfigurationPanel
            // 
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Size = new Size(600, 400);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
