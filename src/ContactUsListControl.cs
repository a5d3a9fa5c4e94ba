/*
 * Builds a panel that shows a decorator image beside a small grid holding a localized caption, two
 * icons and two localized link labels. Each link click runs a named command on a module that is
 * looked up by a string key. The base constructor runs first and creates the three-column table
 * that this constructor fills, so the table exists before any control is added to it. Every
 * visible text comes from the add-in's localizer through one of the fixed metadata ids declared
 * below.
 */
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms.Controls;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// This class is a "cool" contact us list control
    /// </summary>
    public class ContactUsListControl : ExperienceBaseListControl
    {
        #region Constants
        /// <summary>
        /// Metadata ids passed to the localizer for the three visible texts; changing one changes
        /// which localized string is shown, not the layout.
        /// </summary>
        const int SendYourQuestionsMetadataId = 6487;
        const int SignUpForWebinarMetadataId = 6488;
        const int TryItMetadataId = 6475;
        #endregion

        #region Member Variables
        /// <summary>
        /// Shared by both link labels so they render in the same color.
        /// </summary>
        Color linkColor = Color.FromArgb( 001, 125, 195 );
        #endregion

        /// <summary>
        /// Creates a <see cref="ContactUsListControl"/> with the image given
        /// </summary>
        /// <param name="image"></param>
        public ContactUsListControl( Image image )
            : base( image )
        {
            Label tryItLabel = new Label();
            tryItLabel.AutoSize = true;
            tryItLabel.BackColor = Color.White;
            tryItLabel.Font = new Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular );
            tryItLabel.ForeColor = Color.White;
            tryItLabel.Margin = new System.Windows.Forms.Padding( 30, 10, 3, 3 );
            // The caption takes column 0 of the first row; its left margin of 30 indents it, and
            // its top margin of 10 matches the icon and link in the same row so the row lines up.
            tryItLabel.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized( TryItMetadataId );
            this.tableLayoutPanel.Controls.Add( tryItLabel, 0, 0 );

            // Icons go in column 1 and their links in column 2 of the same row, so each icon stays
            // beside its link: row 0 holds the question link and row 1 the webinar link.
            PictureBox icon1 = new PictureBox();
            icon1.Image = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.Email_Contents;
            icon1.Margin = new System.Windows.Forms.Padding( 3, 10, 3, 3 );
            icon1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.tableLayoutPanel.Controls.Add( icon1, 1, 0 );

            BrariVanLinkLabel sendYourQuestionsLinkLabel = new BrariVanLinkLabel();
            sendYourQuestionsLinkLabel.AutoSize = true;
            sendYourQuestionsLinkLabel.Font = new Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular );
            sendYourQuestionsLinkLabel.LinkColor = linkColor;
            sendYourQuestionsLinkLabel.Margin = new System.Windows.Forms.Padding( 3, 10, 3, 3 );
            sendYourQuestionsLinkLabel.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized( SendYourQuestionsMetadataId );
            // The handler only runs a module command; the sender and the click's link data are not
            // used.
            sendYourQuestionsLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler( sendYourQuestionsLinkLabel_LinkClicked );
            this.tableLayoutPanel.Controls.Add( sendYourQuestionsLinkLabel, 2, 0 );

            PictureBox icon2 = new PictureBox();
            icon2.Image = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.Webcam;
            // The second row uses a uniform margin of 3 because it has no caption to line up with.
            icon2.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 3 );
            icon2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.tableLayoutPanel.Controls.Add( icon2, 1, 1 );

            BrariVanLinkLabel webinarlinkLabel = new BrariVanLinkLabel();
            webinarlinkLabel.AutoSize = true;
            webinarlinkLabel.Font = new Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular );
            webinarlinkLabel.LinkColor = linkColor;
            webinarlinkLabel.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 3 );
            webinarlinkLabel.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized( SignUpForWebinarMetadataId );
            webinarlinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler( signUpForWebinarlinkLabel_LinkClicked );
            this.tableLayoutPanel.Controls.Add( webinarlinkLabel, 2, 1 );
        }

        /// <summary>
        /// Executes the experience module's SendUsAQuestion command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void sendYourQuestionsLinkLabel_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            // The module key and command name are plain strings that must match what the module
            // registered; Execute receives null, so the command gets no parameter.
            BrariVan.Application.Framework.AOM.TDE.Modules["BrariVan.Application.TechnicianClient.AddIn.Administration.ExperienceModule"].Commands["SendUsAQuestion"].Execute( null );
        }

        /// <summary>
        /// Executes the experience module's SignUpForWebinar command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void signUpForWebinarlinkLabel_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            // Same lookup path as the question link; only the command name differs.
            BrariVan.Application.Framework.AOM.TDE.Modules["BrariVan.Application.TechnicianClient.AddIn.Administration.ExperienceModule"].Commands["SignUpForWebinar"].Execute( null );
        }
    }
}
