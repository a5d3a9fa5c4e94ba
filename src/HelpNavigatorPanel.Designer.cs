namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class HelpNavigatorPanel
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpNavigatorPanel));
            this.helpWebBrowser = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.helpWebBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // helpWebBrowser
            // 
            this.helpWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpWebBrowser.Enabled = true;
            this.helpWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.helpWebBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.helpWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("helpWebBrowser.OcxState")));
            this.helpWebBrowser.Size = new System.Drawing.Size(323, 573);
            this.helpWebBrowser.TabIndex = 0;
            this.helpWebBrowser.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.helpWebBrowser_NavigateError);
            this.helpWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.helpWebBrowser_DocumentComplete);
            this.helpWebBrowser.NewWindow3 += new AxSHDocVw.DWebBrowserEvents2_NewWindow3EventHandler(this.helpWebBrowser_NewWindow3);
            // 
            // HelpNavigatorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.helpWebBrowser);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HelpNavigatorPanel";
            this.Size = new System.Drawing.Size(323, 573);
            ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.helpWebBrowser)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxSHDocVw.AxWebBrowser helpWebBrowser;
    }
}
