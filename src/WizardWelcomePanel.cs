using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// First page of the configuration wizard: says what the wizard sets up. It holds no
    /// settings.
    /// </summary>
    public class WizardWelcomePanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        private const int PanelTitleMetadataId = 96004;
        private const int WelcomeTextMetadataId = 96005;

        #endregion

        #region Fields

        private PictureBox _imagePictureBox;
        private BrariVanLabel _titleLabel;
        private BrariVanLabel _welcomeLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="WizardWelcomePanel"/>.
        /// </summary>
        public WizardWelcomePanel()
        {
            InitializeComponent();
            // The name is the page name of the wizard's steps logic.
            Name = "WizardWelcomePanel";
            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            LargeImage = Resources.Configuration;
            SmallIcon = Resources.ConfigWizard_16x16;
            _imagePictureBox.Image = LargeImage;
        }

        #endregion

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        /// <summary>
        /// Nothing to save.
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
            MetadataLeaf titleLabelMetadata = new MetadataLeaf();
            MetadataLeaf welcomeLabelMetadata = new MetadataLeaf();
            this._imagePictureBox = new PictureBox();
            this._titleLabel = new BrariVanLabel();
            this._welcomeLabel = new BrariVanLabel();
            this.SuspendLayout();
            // 
            // _imagePictureBox
            // 
            this._imagePictureBox.Location = new Point(20, 20);
            this._imagePictureBox.Name = "_imagePictureBox";
            this._imagePictureBox.Size = new Size(48, 48);
            this._imagePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // _titleLabel
            // 
            this._titleLabel.AutoSize = true;
            this._titleLabel.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this._titleLabel.Location = new Point(80, 32);
            this._titleLabel.Name = "_titleLabel";
            this._titleLabel.Text = "Welcome to the Configuration Wizard";
            // 
            // _welcomeLabel
            // 
            this._welcomeLabel.Location = new Point(20, 90);
            this._welcomeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._welcomeLabel.Name = "_welcomeLabel";
            this._welcomeLabel.Size = new Size(460, 200);
            this._welcomeLabel.Text = "This wizard helps you set up BrariVan!.";
            // 
            // WizardWelcomePanel
            // 
            this.Controls.Add(this._imagePictureBox);
            this.Controls.Add(this._titleLabel);
            this.Controls.Add(this._welcomeLabel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            titleLabelMetadata.ComponentName = "_titleLabel";
            titleLabelMetadata.Id = PanelTitleMetadataId;
            titleLabelMetadata.ThisComponent = this._titleLabel;
            welcomeLabelMetadata.ComponentName = "_welcomeLabel";
            welcomeLabelMetadata.Id = WelcomeTextMetadataId;
            welcomeLabelMetadata.ThisComponent = this._welcomeLabel;
            this.MetadataIds.Add(titleLabelMetadata);
            this.MetadataIds.Add(welcomeLabelMetadata);
            this.Size = new Size(500, 320);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
