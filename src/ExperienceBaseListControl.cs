using System.Drawing;
using System.Windows.Forms;
using BrariVan.Core.BOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.AOM.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// A list control that is meant to stand alone in a panel as part of a column on the Get Started screen.
    /// </summary>
    public class ExperienceBaseListControl : BrariVanPanel
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        /// <summary>
        /// The picture box and indent panel get no access modifier, so they are private; subclasses
        /// add their content only through tableLayoutPanel.
        /// </summary>
        PictureBox pictureBox;
        Panel indentPanel;

        /// <summary>
        /// Do not use this constructor.
        /// </summary>
        private ExperienceBaseListControl() : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// The only constructor you use. Accepts an image to use as a decorator.
        /// </summary>
        /// <param name="image"></param>
        public ExperienceBaseListControl( Image image )
            : this()
        {
            // InitializeComponent has already run through this() by this point, so pictureBox
            // exists and can take the image.
            pictureBox.Image = image;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is never given a value in the code shown, so it is null here unless
            // something else sets it, and only the base dispose runs.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            pictureBox = new System.Windows.Forms.PictureBox();
            this.indentPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point( 143, 0 );
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(225, 120);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // pictureBox
            // 
            pictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            pictureBox.Location = new System.Drawing.Point( 50, 0 );
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new System.Drawing.Size( 93, 120 );
            pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox.TabIndex = 1;
            pictureBox.TabStop = false;
            // 
            // indentPanel
            // 
            this.indentPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.indentPanel.Location = new System.Drawing.Point( 0, 0 );
            this.indentPanel.Name = "indentPanel";
            this.indentPanel.Size = new System.Drawing.Size(50, 120);
            this.indentPanel.TabIndex = 2;
            // 
            // CoolListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(pictureBox);
            this.Controls.Add(this.indentPanel);
            this.Name = "CoolListControl";
            this.Size = new System.Drawing.Size(368, 120);
            ((System.ComponentModel.ISupportInitialize)(pictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
