using BrariVan.Application.Framework.WinForms;
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class AutoLogDetailViewerDialog : BrariVanDialog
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.formDescriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.autologControlPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // formDescriptionLabel
            // 
            this.formDescriptionLabel.AutoSize = true;
            this.formDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.formDescriptionLabel.IsRequired = false;
            this.formDescriptionLabel.Location = new System.Drawing.Point(10, 10);
            this.formDescriptionLabel.Name = "formDescriptionLabel";
            this.formDescriptionLabel.Size = new System.Drawing.Size(157, 13);
            this.formDescriptionLabel.TabIndex = 2;
            this.formDescriptionLabel.Text = "Autolog data for Work Order {0}";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 400);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 4837;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 4838;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = -1;
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(612, 43);
            this.dialogButtonBar.TabIndex = 0;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar1_HelpButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar1_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // autologControlPanel
            // 
            this.autologControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autologControlPanel.Location = new System.Drawing.Point(10, 23);
            this.autologControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.autologControlPanel.Name = "autologControlPanel";
            this.autologControlPanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.autologControlPanel.Size = new System.Drawing.Size(612, 377);
            this.autologControlPanel.TabIndex = 1;
            // 
            // AutoLogDetailViewerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.autologControlPanel);
            this.Controls.Add(this.formDescriptionLabel);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 4835;
            this.HelpContextId = 1089;
            metadataLeaf4.ComponentName = "formDescriptionLabel";
            metadataLeaf4.Id = 4836;
            metadataLeaf4.ThisComponent = this.formDescriptionLabel;
            metadataContainer1.ComponentName = "DialogButtonBar";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataContainer1);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "AutoLogDetailViewerDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "HelpDeskAutoLogDetailViewerDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BrariVanLabel formDescriptionLabel;
        private DialogButtonBar dialogButtonBar;
        private System.Windows.Forms.Panel autologControlPanel;
    }
}
