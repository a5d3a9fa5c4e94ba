using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;

using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class SelfServiceExperienceNavigationBar
    {
        #region Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private NavBarControl selfServiceExperienceNavBar;

        #endregion Fields

        #region Constructors

        #endregion Constructors

        #region Methods

        #region Base Overrides

        /// <summary>
        /// Personalizes the control based on current user settings.
        /// </summary>
        protected override void BeginApplyMetadata()
        {
            selfServiceExperienceNavBar.BeginUpdate();
        }

        /// <summary>
        /// Restores the control's personalized settings.
        /// </summary>
        protected override void EndApplyMetadata()
        {
            selfServiceExperienceNavBar.EndUpdate();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Base Overrides

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.selfServiceExperienceNavBar = new NavBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.selfServiceExperienceNavBar)).BeginInit();
            this.SuspendLayout();
            // 
            // selfServiceExperienceNavBar
            // 
            this.selfServiceExperienceNavBar.ActiveGroup = null;
            this.selfServiceExperienceNavBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selfServiceExperienceNavBar.Location = new System.Drawing.Point(0, 0);
            this.selfServiceExperienceNavBar.Name = "selfServiceExperienceNavBar";
            this.selfServiceExperienceNavBar.Size = new System.Drawing.Size(181, 439);
            this.selfServiceExperienceNavBar.TabIndex = 1;
            this.selfServiceExperienceNavBar.View = new XPExplorerBarViewInfoRegistrator();
            // 
            // SelfServiceExperienceNavigationBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.selfServiceExperienceNavBar);
            this.Name = "ExperienceNavigationBar";
            this.Size = new System.Drawing.Size(181, 439);
            this.ConsolidateMetadataIds();

            ((System.ComponentModel.ISupportInitialize)(this.selfServiceExperienceNavBar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion Methods
    }
}
