namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class SupportCenterConfigurationPanel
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportCenterConfigurationPanel));
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._supportCenterBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._supportCenterBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.supportCenterTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _supportCenterBrariVanLabel
            // 
            this._supportCenterBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._supportCenterBrariVanLabel.AutoSize = true;
            this._supportCenterBrariVanLabel.IsRequired = false;
            this._supportCenterBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._supportCenterBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._supportCenterBrariVanLabel.Name = "_supportCenterBrariVanLabel";
            this._supportCenterBrariVanLabel.Size = new System.Drawing.Size(393, 65);
            this._supportCenterBrariVanLabel.TabIndex = 0;
            this._supportCenterBrariVanLabel.Text = resources.GetString("_supportCenterBrariVanLabel.Text");
            // 
            // _supportCenterBrariVanButton
            // 
            this._supportCenterBrariVanButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._supportCenterBrariVanButton.AutoSize = true;
            this._supportCenterBrariVanButton.Location = new System.Drawing.Point(147, 75);
            this._supportCenterBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._supportCenterBrariVanButton.Name = "_supportCenterBrariVanButton";
            this._supportCenterBrariVanButton.Size = new System.Drawing.Size(98, 23);
            this._supportCenterBrariVanButton.TabIndex = 2;
            this._supportCenterBrariVanButton.Text = "Support Center";
            this._supportCenterBrariVanButton.UseVisualStyleBackColor = true;
            this._supportCenterBrariVanButton.Click += new System.EventHandler(this.supportCenterBrariVanButton_Click);
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this._supportCenterBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._supportCenterBrariVanButton, 0, 1);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 2;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(393, 105);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // supportCenterTableLayoutOrganizer
            // 
            this.supportCenterTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // SupportCenterConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_supportCenterBrariVanLabel";
            metadataLeaf1.Id = 2290;
            metadataLeaf1.ThisComponent = this._supportCenterBrariVanLabel;
            metadataLeaf2.ComponentName = "_supportCenterBrariVanButton";
            metadataLeaf2.Id = 2291;
            metadataLeaf2.ThisComponent = this._supportCenterBrariVanButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.Name = "SupportCenterConfigurationPanel";
            this.Size = new System.Drawing.Size(393, 105);

            this.ConsolidateMetadataIds();
            
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanLabel _supportCenterBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _supportCenterBrariVanButton;
        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer supportCenterTableLayoutOrganizer;
    }
}
