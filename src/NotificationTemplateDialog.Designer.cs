namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class NotificationTemplateDialog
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(dialogButtonBar, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(578, 572);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // dialogButtonBar
            // 
            dialogButtonBar.AutoSize = true;
            dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            dialogButtonBar.CausesValidation = false;
            dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Fill;
            dialogButtonBar.FormDefaultButtons = true;
            dialogButtonBar.Location = new System.Drawing.Point(0, 532);
            dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 5964;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 5962;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 5963;
            dialogButtonBar.MetadataIds.Add(metadataLeaf1);
            dialogButtonBar.MetadataIds.Add(metadataLeaf2);
            dialogButtonBar.MetadataIds.Add(metadataLeaf3);
            dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 40);
            dialogButtonBar.Name = "dialogButtonBar";
            dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            dialogButtonBar.Size = new System.Drawing.Size(578, 40);
            dialogButtonBar.TabIndex = 4;
            dialogButtonBar.CancelButtonClick += new System.EventHandler(dialogButtonBar_CancelButtonClick);
            dialogButtonBar.AcceptButtonClick += new System.EventHandler(dialogButtonBar_AcceptButtonClick);
            dialogButtonBar.HelpButtonClick += new System.EventHandler(dialogButtonBar_HelpButtonClick);
            dialogButtonBar.ConsolidateMetadataIds();
            // 
            // NotificationTemplateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 592);
            this.Controls.Add(tableLayoutPanel1);
            this.MaximumSize = new System.Drawing.Size(750, 800);
            metadataContainer1.ComponentName = "DialogButtonBar";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = dialogButtonBar;
            this.MetadataIds.Add(metadataContainer1);
            this.MinimumSize = new System.Drawing.Size(450, 475);
            this.Name = "NotificationTemplateDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "NotificationTemplateDialog";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private Framework.WinForms.DialogButtonBar dialogButtonBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
