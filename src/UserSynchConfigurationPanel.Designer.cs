namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class UserSynchConfigurationPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.userSynchDescLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._userSynchBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.userSynchTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.userSynchTableOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.userSynchTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // userSynchDescLabel
            // 
            this.userSynchDescLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userSynchDescLabel.AutoSize = true;
            this.userSynchDescLabel.Location = new System.Drawing.Point(0, 0);
            this.userSynchDescLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.userSynchDescLabel.Name = "userSynchDescLabel";
            this.userSynchDescLabel.Size = new System.Drawing.Size(384, 52);
            this.userSynchDescLabel.TabIndex = 0;
            this.userSynchDescLabel.Text = "The User Synch service can import the users from your directory service as techn" +
                "icians and end users in BrariVan!\r\n\r\nClick on the start button to launch the us" +
                "er synch wizard:";
            // 
            // _userSynchBrariVanButton
            // 
            this._userSynchBrariVanButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._userSynchBrariVanButton.AutoSize = true;
            this._userSynchBrariVanButton.Location = new System.Drawing.Point(178, 72);
            this._userSynchBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._userSynchBrariVanButton.Name = "_userSynchBrariVanButton";
            this._userSynchBrariVanButton.Size = new System.Drawing.Size(28, 23);
            this._userSynchBrariVanButton.TabIndex = 1;
            this._userSynchBrariVanButton.UseVisualStyleBackColor = true;
            this._userSynchBrariVanButton.Click += new System.EventHandler(this.userSynchBrariVanButton_Click);
            // 
            // userSynchTableLayoutPanel
            // 
            this.userSynchTableLayoutPanel.ColumnCount = 1;
            this.userSynchTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.userSynchTableLayoutPanel.Controls.Add(this.userSynchDescLabel, 0, 0);
            this.userSynchTableLayoutPanel.Controls.Add(this._userSynchBrariVanButton, 0, 1);
            this.userSynchTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userSynchTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.userSynchTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.userSynchTableLayoutPanel.Name = "userSynchTableLayoutPanel";
            this.userSynchTableLayoutPanel.RowCount = 2;
            this.userSynchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userSynchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userSynchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.userSynchTableLayoutPanel.Size = new System.Drawing.Size(384, 100);
            this.userSynchTableLayoutPanel.TabIndex = 0;
            // 
            // userSynchTableOrganizer
            // 
            this.userSynchTableOrganizer.IsSettingTabIndexes = true;
            // 
            // UserSynchConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.userSynchTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "userSynchDescLabel";
            metadataLeaf1.Id = 2108;
            metadataLeaf1.ThisComponent = this.userSynchDescLabel;
            metadataLeaf2.ComponentName = "_userSynchBrariVanButton";
            metadataLeaf2.Id = 2109;
            metadataLeaf2.ThisComponent = this._userSynchBrariVanButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.Name = "UserSynchConfigurationPanel";
            this.Size = new System.Drawing.Size(384, 100);
            this.ConsolidateMetadataIds();
            this.userSynchTableLayoutPanel.ResumeLayout(false);
            this.userSynchTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel userSynchTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _userSynchBrariVanButton;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel userSynchDescLabel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer userSynchTableOrganizer;
    }
}
