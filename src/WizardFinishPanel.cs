using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Last page of the configuration wizard: says the set-up is done and that Finish saves it. It
    /// holds no settings of its own.
    /// </summary>
    public class WizardFinishPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        private const int PanelTitleMetadataId = 96006;
        private const int FinishTextMetadataId = 96007;

        #endregion

        #region Fields

        private PictureBox _imagePictureBox;
        private BrariVanLabel _titleLabel;
        private BrariVanLabel _finishLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="WizardFinishPanel"/>.
        /// </summary>
        public WizardFinishPanel()
        {
            InitializeComponent();
            // The name is the page name of the wizard's steps logic.
            Name = "WizardFinishPanel";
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
            MetadataLeaf finishLabelMetadata = new MetadataLeaf();
            this._imagePictureBox = new PictureBox();
            this._titleLabel = new BrariVanLabel();
            this._finishLabel = new BrariVanLabel();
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
            this._titleLabel.Text = "Completing the Configuration Wizard";
            // 
            // _finishLabel
            // 
            this._finishLabel.Location = new Point(20, 90);
            this._finishLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._finishLabel.Name = "_finishLabel";
            this._finishLabel.Size = new Size(460, 200);
            this._finishLabel.Text = "Click Finish to save the settings.";
            // 
            // WizardFinishPanel
            // 
            this.Controls.Add(this._imagePictureBox);
            this.Controls.Add(this._titleLabel);
            this.Controls.Add(this._finishLabel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            titleLabelMetadata.ComponentName = "_titleLabel";
            titleLabelMetadata.Id = PanelTitleMetadataId;
            titleLabelMetadata.ThisComponent = this._titleLabel;
            finishLabelMetadata.ComponentName = "_finishLabel";
            finishLabelMetadata.Id = FinishTextMetadataId;
            finishLabelMetadata.ThisComponent = this._finishLabel;
            this.MetadataIds.Add(titleLabelMetadata);
            this.MetadataIds.Add(finishLabelMetadata);
            this.Size = new Size(500, 320);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
