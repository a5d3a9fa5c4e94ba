using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// ContactUsListControl(generic). 
    /// </summary>
    public class SelfServiceContactUsListControl : ExperienceBaseListControl
    {
        private const int SendYourQuestionsMetadataId = 6496;
        private const int SignUpForWebinarMetadataid = 6498;
        Color linkColor = Color.FromArgb(1, 125, 195);
        #region Constructors

        public SelfServiceContactUsListControl(Image image) : base(image)
        {
            //new row
            Panel panel1 = new Panel();
            panel1.Size = new Size(40, 20);
            panel1.Margin = new Padding(30, 10, 3, 3);
            this.tableLayoutPanel.Controls.Add(panel1, 0, 0);

            //new row, icon
            PictureBox iconPictureBox = new PictureBox();
            iconPictureBox.Image = Properties.Resources.Email_Contents;
            iconPictureBox.Margin = new Padding(3, 10, 3, 3);
            iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.tableLayoutPanel.Controls.Add(iconPictureBox, 1, 0);

            //new row, send your linklabel
            BrariVanLinkLabel sendYourQuestionsLinkLabel = new BrariVanLinkLabel();
            sendYourQuestionsLinkLabel.AutoSize = true;
            sendYourQuestionsLinkLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
            sendYourQuestionsLinkLabel.LinkColor = linkColor;
            sendYourQuestionsLinkLabel.Margin = new Padding(3, 10, 3, 3);
            sendYourQuestionsLinkLabel.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(SendYourQuestionsMetadataId);
            sendYourQuestionsLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(sendYourQuestionsLinkLabel_LinkClicked);
            this.tableLayoutPanel.Controls.Add(sendYourQuestionsLinkLabel, 2, 0);

            //new row, icon
            PictureBox iconPictureBox1 = new PictureBox();
            iconPictureBox1.Image = Properties.Resources.Webcam;
            iconPictureBox1.Margin = new Padding(3, 3, 3, 3);
            iconPictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.tableLayoutPanel.Controls.Add(iconPictureBox1, 1, 1);

            //new row, sign up for webinar label
            BrariVanLinkLabel signUpForWebinarlinkLabel = new BrariVanLinkLabel();
            signUpForWebinarlinkLabel.AutoSize = true;
            signUpForWebinarlinkLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
            signUpForWebinarlinkLabel.LinkColor = linkColor;
            signUpForWebinarlinkLabel.Margin = new Padding(3, 3, 3, 3);
            signUpForWebinarlinkLabel.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(SignUpForWebinarMetadataid);
            signUpForWebinarlinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(signUpForWebinarlinkLabel_LinkClicked);
            this.tableLayoutPanel.Controls.Add(signUpForWebinarlinkLabel, 2, 1);
        }
        private void sendYourQuestionsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TDE.Modules["BrariVan.Application.TechnicianClient.AddIn.Administration.ExperienceModule"].Commands["SendUsAQuestion"].Execute(null);
        }
        private void signUpForWebinarlinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TDE.Modules["BrariVan.Application.TechnicianClient.AddIn.Administration.ExperienceModule"].Commands["SignUpForWebinar"].Execute(null);
        }
        #endregion Constructors

    }
}
