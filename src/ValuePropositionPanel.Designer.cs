namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class ValuePropositionPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer4 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValuePropositionPanel));
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer5 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer6 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer7 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer8 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.learnHowGroupBox = new BrariVan.Application.Framework.WinForms.BrariVan3DGroupBox();
            this.tailoredPerformanceGroupBox = new BrariVan.Application.Framework.WinForms.BrariVan3DGroupBox();
            this.easyToManageGroupBox = new BrariVan.Application.Framework.WinForms.BrariVan3DGroupBox();
            this.easyToConfigureGroupBox = new BrariVan.Application.Framework.WinForms.BrariVan3DGroupBox();
            this.easyToLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.groupBoxContainerPanel = new System.Windows.Forms.Panel();
            this.forceScrollBarsToShowLabel = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.groupBoxContainerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // learnHowGroupBox
            // 
            this.learnHowGroupBox.BackColor = System.Drawing.Color.White;
            this.learnHowGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.learnHowGroupBox.ForeColor = System.Drawing.Color.FromArgb(1, 125, 195);
            this.learnHowGroupBox.Location = new System.Drawing.Point(0, 489);
            this.learnHowGroupBox.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "textLabel";
            metadataLeaf1.Id = 6486;
            metadataContainer1.ComponentName = "containerControl";
            this.learnHowGroupBox.MetadataIds.Add(metadataLeaf1);
            this.learnHowGroupBox.MetadataIds.Add(metadataContainer1);
            this.learnHowGroupBox.MinimumSize = new System.Drawing.Size(507, 130);
            this.learnHowGroupBox.Name = "learnHowGroupBox";
            this.learnHowGroupBox.Size = new System.Drawing.Size(683, 130);
            this.learnHowGroupBox.TabIndex = 4;
            this.learnHowGroupBox.Text = "Learn how DORVIMEX BrariVan! can work for you!";
            this.learnHowGroupBox.ConsolidateMetadataIds();
            // 
            // tailoredPerformanceGroupBox
            // 
            this.tailoredPerformanceGroupBox.BackColor = System.Drawing.Color.White;
            this.tailoredPerformanceGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.tailoredPerformanceGroupBox.ForeColor = System.Drawing.Color.FromArgb(1, 125, 195);
            this.tailoredPerformanceGroupBox.Location = new System.Drawing.Point(0, 359);
            this.tailoredPerformanceGroupBox.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf2.ComponentName = "textLabel";
            metadataLeaf2.Id = 6499;
            metadataContainer2.ComponentName = "containerControl";
            this.tailoredPerformanceGroupBox.MetadataIds.Add(metadataLeaf2);
            this.tailoredPerformanceGroupBox.MetadataIds.Add(metadataContainer2);
            this.tailoredPerformanceGroupBox.MinimumSize = new System.Drawing.Size(507, 130);
            this.tailoredPerformanceGroupBox.Name = "tailoredPerformanceGroupBox";
            this.tailoredPerformanceGroupBox.Size = new System.Drawing.Size(683, 130);
            this.tailoredPerformanceGroupBox.TabIndex = 3;
            this.tailoredPerformanceGroupBox.Text = "Tailored Performance Tracking";
            this.tailoredPerformanceGroupBox.ConsolidateMetadataIds();
            // 
            // easyToManageGroupBox
            // 
            this.easyToManageGroupBox.BackColor = System.Drawing.Color.White;
            this.easyToManageGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.easyToManageGroupBox.ForeColor = System.Drawing.Color.FromArgb(1, 125, 195);
            this.easyToManageGroupBox.Location = new System.Drawing.Point(0, 205);
            this.easyToManageGroupBox.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf3.ComponentName = "textLabel";
            metadataLeaf3.Id = 6485;
            metadataContainer3.ComponentName = "containerControl";
            this.easyToManageGroupBox.MetadataIds.Add(metadataLeaf3);
            this.easyToManageGroupBox.MetadataIds.Add(metadataContainer3);
            this.easyToManageGroupBox.MinimumSize = new System.Drawing.Size(507, 130);
            this.easyToManageGroupBox.Name = "easyToManageGroupBox";
            this.easyToManageGroupBox.Size = new System.Drawing.Size(683, 154);
            this.easyToManageGroupBox.TabIndex = 2;
            this.easyToManageGroupBox.Text = "Easy to Manage Help Desk";
            this.easyToManageGroupBox.ConsolidateMetadataIds();
            // 
            // easyToConfigureGroupBox
            // 
            this.easyToConfigureGroupBox.BackColor = System.Drawing.Color.White;
            this.easyToConfigureGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.easyToConfigureGroupBox.ForeColor = System.Drawing.Color.FromArgb(1, 125, 195);
            this.easyToConfigureGroupBox.Location = new System.Drawing.Point(0, 75);
            this.easyToConfigureGroupBox.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf4.ComponentName = "textLabel";
            metadataLeaf4.Id = 6484;
            metadataContainer4.ComponentName = "containerControl";
            this.easyToConfigureGroupBox.MetadataIds.Add(metadataLeaf4);
            this.easyToConfigureGroupBox.MetadataIds.Add(metadataContainer4);
            this.easyToConfigureGroupBox.MinimumSize = new System.Drawing.Size(507, 130);
            this.easyToConfigureGroupBox.Name = "easyToConfigureGroupBox";
            this.easyToConfigureGroupBox.Size = new System.Drawing.Size(683, 130);
            this.easyToConfigureGroupBox.TabIndex = 1;
            this.easyToConfigureGroupBox.Text = "Easy to Configure && Implement";
            this.easyToConfigureGroupBox.ConsolidateMetadataIds();
            // 
            // easyToLabel
            // 
            this.easyToLabel.AutoSize = true;
            this.easyToLabel.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.easyToLabel.ForeColor = System.Drawing.Color.FromArgb(1, 125, 195);
            this.easyToLabel.IsRequired = false;
            this.easyToLabel.Location = new System.Drawing.Point(425, 21);
            this.easyToLabel.Name = "easyToLabel";
            this.easyToLabel.Size = new System.Drawing.Size(214, 48);
            this.easyToLabel.TabIndex = 1;
            this.easyToLabel.Text = "Easy To...";
            // 
            // topPanel
            // 
            this.topPanel.AutoSize = true;
            this.topPanel.Controls.Add(this.easyToLabel);
            this.topPanel.Controls.Add(this.logoPictureBox);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(683, 75);
            this.topPanel.TabIndex = 5;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.Brarivan_Logo_NoVersion;
            this.logoPictureBox.Location = new System.Drawing.Point(0, 0);
            this.logoPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Padding = new System.Windows.Forms.Padding(15, 5, 15, 15);
            this.logoPictureBox.Size = new System.Drawing.Size(250, 75);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            // 
            // groupBoxContainerPanel
            // 
            this.groupBoxContainerPanel.BackColor = System.Drawing.Color.White;
            this.groupBoxContainerPanel.Controls.Add(this.learnHowGroupBox);
            this.groupBoxContainerPanel.Controls.Add(this.tailoredPerformanceGroupBox);
            this.groupBoxContainerPanel.Controls.Add(this.easyToManageGroupBox);
            this.groupBoxContainerPanel.Controls.Add(this.easyToConfigureGroupBox);
            this.groupBoxContainerPanel.Controls.Add(this.topPanel);
            this.groupBoxContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxContainerPanel.Location = new System.Drawing.Point(7, 7);
            this.groupBoxContainerPanel.MinimumSize = new System.Drawing.Size(571, 623);
            this.groupBoxContainerPanel.Name = "groupBoxContainerPanel";
            this.groupBoxContainerPanel.Size = new System.Drawing.Size(683, 672);
            this.groupBoxContainerPanel.TabIndex = 6;
            this.groupBoxContainerPanel.Resize += new System.EventHandler(this.groupBoxContainerPanel_Resize);
            // 
            // forceScrollBarsToShowLabel
            // 
            this.forceScrollBarsToShowLabel.ForeColor = System.Drawing.Color.FromArgb(1, 125, 195);
            this.forceScrollBarsToShowLabel.Location = new System.Drawing.Point(7, 7);
            this.forceScrollBarsToShowLabel.Name = "forceScrollBarsToShowLabel";
            this.forceScrollBarsToShowLabel.Size = new System.Drawing.Size(680, 630);
            this.forceScrollBarsToShowLabel.TabIndex = 7;
            this.forceScrollBarsToShowLabel.Text = resources.GetString("forceScrollBarsToShowLabel.Text");
            // 
            // ValuePropositionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(1, 125, 195);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxContainerPanel);
            this.Controls.Add(this.forceScrollBarsToShowLabel);
            this.Margin = new System.Windows.Forms.Padding(25);
            metadataContainer5.ComponentName = "BrariVan3DGroupBox";
            metadataContainer5.MetadataIds.Add(metadataLeaf1);
            metadataContainer5.MetadataIds.Add(metadataContainer1);
            metadataContainer5.ThisComponent = this.learnHowGroupBox;
            metadataContainer6.ComponentName = "BrariVan3DGroupBox";
            metadataContainer6.MetadataIds.Add(metadataLeaf2);
            metadataContainer6.MetadataIds.Add(metadataContainer2);
            metadataContainer6.ThisComponent = this.tailoredPerformanceGroupBox;
            metadataContainer7.ComponentName = "BrariVan3DGroupBox";
            metadataContainer7.MetadataIds.Add(metadataLeaf3);
            metadataContainer7.MetadataIds.Add(metadataContainer3);
            metadataContainer7.ThisComponent = this.easyToManageGroupBox;
            metadataContainer8.ComponentName = "BrariVan3DGroupBox";
            metadataContainer8.MetadataIds.Add(metadataLeaf4);
            metadataContainer8.MetadataIds.Add(metadataContainer4);
            metadataContainer8.ThisComponent = this.easyToConfigureGroupBox;
            metadataLeaf5.ComponentName = "easyToLabel";
            metadataLeaf5.Id = 6717;
            metadataLeaf5.ThisComponent = this.easyToLabel;
            this.MetadataIds.Add(metadataContainer5);
            this.MetadataIds.Add(metadataContainer6);
            this.MetadataIds.Add(metadataContainer7);
            this.MetadataIds.Add(metadataContainer8);
            this.MetadataIds.Add(metadataLeaf5);
            this.Name = "ValuePropositionPanel";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.Size = new System.Drawing.Size(697, 686);
            this.ConsolidateMetadataIds();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.groupBoxContainerPanel.ResumeLayout(false);
            this.groupBoxContainerPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox logoPictureBox;
        private BrariVan.Application.Framework.WinForms.BrariVan3DGroupBox easyToConfigureGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVan3DGroupBox easyToManageGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVan3DGroupBox tailoredPerformanceGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVan3DGroupBox learnHowGroupBox;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel groupBoxContainerPanel;
        private System.Windows.Forms.Label forceScrollBarsToShowLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel easyToLabel;
    }
}
