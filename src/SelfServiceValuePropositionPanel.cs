/*
 * Renders the explorer's browse page, with a logo, a title, a description, a link that launches
 * the Self Service web site, a picture of the site and a "learn how" box. The constructor picks
 * the picture for the current UI language. The contact list inside the box is only created on the
 * first load. The link runs the Self Service module's LaunchSelfServiceWeb command, and does
 * nothing when the module has no such command. AddMetadata registers the title, description, link
 * and box under localizer ids, keyed by each control's Name.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The browse page of the Self Service Experience explorer: what Self Service offers (a
    /// picture of the Self Service site in the user's language), a link that launches the Self
    /// Service web site and the "learn how" box with the contact links.
    /// </summary>
    public class SelfServiceValuePropositionPanel : BrariVanPanel
    {
        #region Constants

        /// <summary>
        /// A picture's resource name is this prefix plus a two-letter language code. For example, a
        /// German UI looks up "SelfService_de" and falls back to "SelfService_en".
        /// </summary>
        private const string SelfServiceImageResourcePrefix = "SelfService_";
        private const string DefaultLanguage = "en";
        private const string LaunchSelfServiceWebCommandKey = "LaunchSelfServiceWeb";
        private const int TitleMetadataId = 96071;
        private const int DescriptionMetadataId = 96072;
        private const int LaunchLinkMetadataId = 96073;
        private const int LearnHowMetadataId = 96074;

        #endregion

        #region Fields

        private Panel _contentPanel;
        private PictureBox _logoPictureBox;
        private BrariVanLabel _titleLabel;
        private BrariVanLabel _descriptionLabel;
        private BrariVanLinkLabel _launchLinkLabel;
        private PictureBox _selfServicePictureBox;
        private BrariVan3DGroupBox _learnHowGroupBox;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="SelfServiceValuePropositionPanel"/>.
        /// </summary>
        public SelfServiceValuePropositionPanel()
        {
            InitializeComponent();
            // Chosen once, when the panel is constructed. Changing the UI culture later does not
            // change the picture.
            _selfServicePictureBox.Image = GetSelfServiceImage();
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Built on load, like the guided task page, so the add-in's localizer is ready.
            if (_learnHowGroupBox.InnerControl == null)
            {
                // The null check means later loads keep the existing list instead of building
                // another one.
                _learnHowGroupBox.InnerControl = new SelfServiceContactUsListControl(Resources.Favorites);
            }
        }

        /// <summary>
        /// The picture of the Self Service site in the current UI language, English when there is
        /// none for it.
        /// </summary>
        private static Image GetSelfServiceImage()
        {
            // Only the two-letter language is used, so every regional variant of a language shares
            // one picture.
            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            Image image = Resources.ResourceManager.GetObject(SelfServiceImageResourcePrefix + language, Resources.Culture) as Image;
            // When neither the language's picture nor the English one exists, this returns null
            // and the picture box stays empty.
            return image ?? Resources.ResourceManager.GetObject(SelfServiceImageResourcePrefix + DefaultLanguage, Resources.Culture) as Image;
        }

        private void LaunchLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The command checks the installation and licence itself and shows why it cannot run.
            ApplicationCommand command = AdministrationAddIn.Instance.SelfServiceExperienceModule.Commands[LaunchSelfServiceWebCommandKey];
            // When the module has no command under this key, the click does nothing.
            if (command != null)
            {
                command.Execute(this);
            }
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._contentPanel = new Panel();
            this._logoPictureBox = new PictureBox();
            this._titleLabel = new BrariVanLabel();
            this._descriptionLabel = new BrariVanLabel();
            this._launchLinkLabel = new BrariVanLinkLabel();
            this._selfServicePictureBox = new PictureBox();
            this._learnHowGroupBox = new BrariVan3DGroupBox();
            this._contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _logoPictureBox
            // 
            this._logoPictureBox.Image = Resources.Brarivan_Logo_SelfService;
            this._logoPictureBox.Location = new Point(20, 20);
            this._logoPictureBox.Name = "_logoPictureBox";
            this._logoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            // 
            // _titleLabel
            // 
            this._titleLabel.AutoSize = true;
            this._titleLabel.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this._titleLabel.ForeColor = Color.FromArgb(1, 125, 195);
            this._titleLabel.Location = new Point(20, 90);
            this._titleLabel.Name = "_titleLabel";
            this._titleLabel.Text = "Self Service";
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.Location = new Point(20, 125);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Size = new Size(640, 45);
            this._descriptionLabel.Text = "Self Service lets your users submit and follow their requests on the web.";
            // 
            // _launchLinkLabel
            // 
            this._launchLinkLabel.AutoSize = true;
            this._launchLinkLabel.LinkColor = Color.FromArgb(1, 125, 195);
            this._launchLinkLabel.Location = new Point(20, 175);
            this._launchLinkLabel.Name = "_launchLinkLabel";
            this._launchLinkLabel.TabIndex = 0;
            this._launchLinkLabel.TabStop = true;
            this._launchLinkLabel.Text = "Launch Self Service";
            this._launchLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LaunchLinkLabel_LinkClicked);
            // 
            // _selfServicePictureBox
            // 
            this._selfServicePictureBox.Location = new Point(20, 205);
            this._selfServicePictureBox.Name = "_selfServicePictureBox";
            this._selfServicePictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            // 
            // _learnHowGroupBox
            // 
            this._learnHowGroupBox.BackColor = Color.White;
            this._learnHowGroupBox.Dock = DockStyle.Bottom;
            this._learnHowGroupBox.ForeColor = Color.FromArgb(1, 125, 195);
            this._learnHowGroupBox.MinimumSize = new Size(507, 130);
            this._learnHowGroupBox.Name = "_learnHowGroupBox";
            this._learnHowGroupBox.Size = new Size(683, 130);
            this._learnHowGroupBox.TabIndex = 1;
            this._learnHowGroupBox.Text = "Learn how Self Service can work for you";
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoScroll = true;
            this._contentPanel.BackColor = Color.White;
            this._contentPanel.Controls.Add(this._logoPictureBox);
            this._contentPanel.Controls.Add(this._titleLabel);
            this._contentPanel.Controls.Add(this._descriptionLabel);
            this._contentPanel.Controls.Add(this._launchLinkLabel);
            this._contentPanel.Controls.Add(this._selfServicePictureBox);
            this._contentPanel.Dock = DockStyle.Fill;
            this._contentPanel.Name = "_contentPanel";
            // 
            // SelfServiceValuePropositionPanel
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this._contentPanel);
            this.Controls.Add(this._learnHowGroupBox);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SelfServiceValuePropositionPanel";
            this.Size = new Size(683, 620);
            AddMetadata(this._titleLabel, TitleMetadataId);
            AddMetadata(this._descriptionLabel, DescriptionMetadataId);
            AddMetadata(this._launchLinkLabel, LaunchLinkMetadataId);
            AddMetadata(this._learnHowGroupBox, LearnHowMetadataId);
            this._contentPanel.ResumeLayout(false);
            this._contentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The leaf is keyed by the control's Name, so Name must be set before this is called, as
        /// InitializeComponent does.
        /// </summary>
        private void AddMetadata(Control control, int metadataId)
        {
            MetadataLeaf leaf = new MetadataLeaf();
            leaf.ComponentName = control.Name;
            leaf.Id = metadataId;
            leaf.ThisComponent = control;
            this.MetadataIds.Add(leaf);
        }

        #endregion
    }
}
