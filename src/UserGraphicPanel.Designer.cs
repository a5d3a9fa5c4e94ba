namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class UserGraphicPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanPictureBox imagePictureBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox fileNameTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton browseButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton clearButton;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox stretchImageCheckBox;
        private System.Windows.Forms.BindingSource userBindingSource;
        private System.Windows.Forms.Panel imagePanel;
        private System.Windows.Forms.OpenFileDialog selectGraphicFileDialog;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel imageNotFoundLabel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.imagePictureBox = new BrariVan.Application.Framework.WinForms.BrariVanPictureBox();
            this.imageNotFoundLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.fileNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.browseButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.clearButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.stretchImageCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.selectGraphicFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.imagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.imagePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagePictureBox.Location = new System.Drawing.Point(0, 0);
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.Size = new System.Drawing.Size(455, 275);
            this.imagePictureBox.TabIndex = 0;
            this.imagePictureBox.TabStop = false;
            // 
            // imageNotFoundLabel
            // 
            this.imageNotFoundLabel.BackColor = System.Drawing.SystemColors.Window;
            this.imageNotFoundLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageNotFoundLabel.IsRequired = false;
            this.imageNotFoundLabel.Location = new System.Drawing.Point(0, 0);
            this.imageNotFoundLabel.Margin = new System.Windows.Forms.Padding(0);
            this.imageNotFoundLabel.Name = "imageNotFoundLabel";
            this.imageNotFoundLabel.Size = new System.Drawing.Size(455, 275);
            this.imageNotFoundLabel.TabIndex = 6;
            this.imageNotFoundLabel.Text = "Image Not Found";
            this.imageNotFoundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.descriptionLabel, 2);
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(455, 39);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "The user graphic is usesful in specifying a Windows BMP or JPEG image file related" +
                " to the asset.  Provide a network path to the graphic that is accessible by all u" +
                "sers of the BrariVan! application.";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Caption = "File Name:";
            this.fileNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userBindingSource, "ImagePath", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.fileNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.fileNameTextBox.FormKey = null;
            this.fileNameTextBox.HasPaddingForErrorIcon = false;
            this.fileNameTextBox.Location = new System.Drawing.Point(0, 49);
            this.fileNameTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.Size = new System.Drawing.Size(365, 43);
            this.fileNameTextBox.TabIndex = 1;
            // 
            // userBindingSource
            // 
            this.userBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.User);
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.browseButton.Location = new System.Drawing.Point(380, 64);
            this.browseButton.Margin = new System.Windows.Forms.Padding(15, 10, 5, 5);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "Browse";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.clearButton.Location = new System.Drawing.Point(380, 97);
            this.clearButton.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 4;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // stretchImageCheckBox
            // 
            this.stretchImageCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stretchImageCheckBox.AutoSize = true;
            this.stretchImageCheckBox.Checked = true;
            this.stretchImageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.stretchImageCheckBox.InheritReadOnly = false;
            this.stretchImageCheckBox.Location = new System.Drawing.Point(0, 102);
            this.stretchImageCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this.stretchImageCheckBox.Name = "stretchImageCheckBox";
            this.stretchImageCheckBox.Size = new System.Drawing.Size(350, 17);
            this.stretchImageCheckBox.TabIndex = 3;
            this.stretchImageCheckBox.Text = "Fit Image to Window";
            this.stretchImageCheckBox.UseVisualStyleBackColor = true;
            this.stretchImageCheckBox.Click += new System.EventHandler(this.stretchImageCheckBox_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.imagePanel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fileNameTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.browseButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.clearButton, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.stretchImageCheckBox, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 410);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // imagePanel
            // 
            this.imagePanel.AutoScroll = true;
            this.tableLayoutPanel1.SetColumnSpan(this.imagePanel, 2);
            this.imagePanel.Controls.Add(this.imagePictureBox);
            this.imagePanel.Controls.Add(this.imageNotFoundLabel);
            this.imagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagePanel.Location = new System.Drawing.Point(0, 135);
            this.imagePanel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(455, 275);
            this.imagePanel.TabIndex = 5;
            // 
            // selectGraphicFileDialog
            // 
            this.selectGraphicFileDialog.Filter = "Bitmap files (*.bmp)|*.bmp|JPEG ()|*.jpg;*.jpeg|All files|*.*";
            this.selectGraphicFileDialog.RestoreDirectory = true;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // UserGraphicPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            metadataLeaf2.ComponentName = "imagePictureBox";
            metadataLeaf2.Id = -1;
            metadataLeaf2.ThisComponent = this.imagePictureBox;
            metadataLeaf1.ComponentName = "imageNotFoundLabel";
            metadataLeaf1.Id = 852;
            metadataLeaf1.ThisComponent = this.imageNotFoundLabel;
            metadataLeaf3.ComponentName = "descriptionLabel";
            metadataLeaf3.Id = 956;
            metadataLeaf3.ThisComponent = this.descriptionLabel;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 957;
            metadataLeaf4.ThisComponent = this.fileNameTextBox;
            metadataLeaf5.ComponentName = "browseButton";
            metadataLeaf5.Id = 958;
            metadataLeaf5.ThisComponent = this.browseButton;
            metadataLeaf6.ComponentName = "clearButton";
            metadataLeaf6.Id = 960;
            metadataLeaf6.ThisComponent = this.clearButton;
            metadataLeaf7.ComponentName = "stretchImageCheckBox";
            metadataLeaf7.Id = 959;
            metadataLeaf7.ThisComponent = this.stretchImageCheckBox;
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.Name = "UserGraphicPanel";
            this.Size = new System.Drawing.Size(460, 410);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.imagePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
