namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class HelpSearchResultsPanel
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpSearchResultsPanel));
            this.searchResultsWebBrowser = new AxSHDocVw.AxWebBrowser();
            this.helpSearchResultsImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.searchResultsWebBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // searchResultsWebBrowser
            // 
            this.searchResultsWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchResultsWebBrowser.Enabled = true;
            this.searchResultsWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.searchResultsWebBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.searchResultsWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("searchResultsWebBrowser.OcxState")));
            this.searchResultsWebBrowser.Size = new System.Drawing.Size(328, 580);
            this.searchResultsWebBrowser.TabIndex = 0;
            this.searchResultsWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.searchResultsWebBrowser_BeforeNavigate2);
            this.searchResultsWebBrowser.NewWindow3 += new AxSHDocVw.DWebBrowserEvents2_NewWindow3EventHandler(this.searchResultsWebBrowser_NewWindow3);
            // 
            // helpSearchResultsImageList
            // 
            this.helpSearchResultsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.helpSearchResultsImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.helpSearchResultsImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // HelpSearchResultsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchResultsWebBrowser);
            this.Name = "HelpSearchResultsPanel";
            this.Size = new System.Drawing.Size(328, 580);
            ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.searchResultsWebBrowser)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxSHDocVw.AxWebBrowser searchResultsWebBrowser;
        private System.Windows.Forms.ImageList helpSearchResultsImageList;
    }
}
