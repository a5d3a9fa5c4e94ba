using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// First page of the configuration wizard: says what the wizard sets up. It holds no
    /// settings. The last page (<see cref="WizardFinishPanel"/>) is the same page with its own texts.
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
        private BrariVanLabel _textLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="WizardWelcomePanel"/>.
        /// </summary>
        public WizardWelcomePanel()
            : this("WizardWelcomePanel", PanelTitleMetadataId, WelcomeTextMetadataId)
        {
        }

        /// <summary>
        /// Initializes a page named <paramref name="name"/> with the title and text of the given
        /// metadata ids.
        /// </summary>
        protected WizardWelcomePanel(string name, int titleMetadataId, int textMetadataId)
        {
            InitializeComponent(titleMetadataId, textMetadataId);
            // The name is the page name of the wizard's steps logic.
            Name = name;
            Title = AdministrationAddIn.Instance.Localizer[titleMetadataId];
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

        private void InitializeComponent(int titleMetadataId, int textMetadataId)
        {
            MetadataLeaf titleLabelMetadata = new MetadataLeaf();
            MetadataLeaf textLabelMetadata = new MetadataLeaf();
            this._imagePictureBox = new PictureBox();
            this._titleLabel = new BrariVanLabel();
            this._textLabel = new BrariVanLabel();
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
            // 
            // _textLabel
            // 
            this._textLabel.Location = new Point(20, 90);
            this._textLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._textLabel.Name = "_textLabel";
            this._textLabel.Size = new Size(460, 200);
            // 
            // WizardWelcomePanel
            // 
            this.Controls.Add(this._imagePictureBox);
            this.Controls.Add(this._titleLabel);
            this.Controls.Add(this._textLabel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            titleLabelMetadata.ComponentName = "_titleLabel";
            titleLabelMetadata.Id = titleMetadataId;
            titleLabelMetadata.ThisComponent = this._titleLabel;
            textLabelMetadata.ComponentName = "_textLabel";
            textLabelMetadata.Id = textMetadataId;
            textLabelMetadata.ThisComponent = this._textLabel;
            this.MetadataIds.Add(titleLabelMetadata);
            this.MetadataIds.Add(textLabelMetadata);
            this.Size = new Size(500, 320);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
