namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class SecurityPolicyTabbedPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this._brariVanTabControl = new BrariVan.Application.Framework.WinForms.BrariVanTabControl();
            this.SuspendLayout();
            // 
            // _brariVanTabControl
            // 
            this._brariVanTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this._brariVanTabControl.AutoSaveSettings = false;
            this._brariVanTabControl.BackColor = System.Drawing.Color.Transparent;
            this._brariVanTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._brariVanTabControl.Location = new System.Drawing.Point(0, 0);
            this._brariVanTabControl.Margin = new System.Windows.Forms.Padding(0);
            this._brariVanTabControl.Name = "_brariVanTabControl";
            this._brariVanTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.None;
            this._brariVanTabControl.ShowTabHeader = false;
            this._brariVanTabControl.Size = new System.Drawing.Size(401, 447);
            this._brariVanTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this._brariVanTabControl.TabIndex = 0;
            this._brariVanTabControl.TabSelectionMenuVisible = false;
            this._brariVanTabControl.UserSettingsKey = "";
            this._brariVanTabControl.UseUserSettings = false;
            // 
            // SecurityPolicyTabbedPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._brariVanTabControl);
            this.Name = "SecurityPolicyTabbedPanel";
            this.Size = new System.Drawing.Size(401, 447);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)this._brariVanTabControl).LoadComponentSettings();
            this.ResumeLayout(false);
        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanTabControl _brariVanTabControl;
    }
}
