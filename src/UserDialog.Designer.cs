using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	partial class UserDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private BrariVanTabControl _brariVanTabControl;
		private DialogButtonBar dialogButtonBar;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private BrariVan.Application.Framework.WinForms.Common.BrariVanNoticePanel _brariVanNoticePanel;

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
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataContainer container4 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
      BrariVan.Application.Framework.WinForms.MetadataContainer container5 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
      this._brariVanNoticePanel = new BrariVan.Application.Framework.WinForms.Common.BrariVanNoticePanel();
      this._brariVanTabControl = new BrariVan.Application.Framework.WinForms.BrariVanTabControl();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // dialogButtonBar
      // 
      this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
      this.dialogButtonBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dialogButtonBar.AutoSize = true;
      this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
      this.dialogButtonBar.FormDefaultButtons = true;
      this.dialogButtonBar.Location = new System.Drawing.Point(0, 450);
      this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
      metadataLeaf7.ComponentName = "helpButton";
      metadataLeaf7.Id = 937;
      metadataLeaf8.ComponentName = "cancelButton";
      metadataLeaf8.Id = 939;
      metadataLeaf9.ComponentName = "acceptButton";
      metadataLeaf9.Id = 938;
      this.dialogButtonBar.MetadataIds.Add(metadataLeaf7);
      this.dialogButtonBar.MetadataIds.Add(metadataLeaf8);
      this.dialogButtonBar.MetadataIds.Add(metadataLeaf9);
      this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
      this.dialogButtonBar.Name = "dialogButtonBar";
      this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
      this.dialogButtonBar.Size = new System.Drawing.Size(482, 45);
      this.dialogButtonBar.TabIndex = 100;
      this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
      this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
      this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
      this.dialogButtonBar.ConsolidateMetadataIds();
      // 
      // _brariVanNoticePanel
      // 
      this._brariVanNoticePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this._brariVanNoticePanel.AutoSize = true;
      this._brariVanNoticePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._brariVanNoticePanel.CausesValidation = false;
      this._brariVanNoticePanel.Location = new System.Drawing.Point(0, 0);
      this._brariVanNoticePanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      metadataLeaf10.ComponentName = "noticeText";
      metadataLeaf10.Id = 7046;
      this._brariVanNoticePanel.MetadataIds.Add(metadataLeaf10);
      this._brariVanNoticePanel.Name = "_brariVanNoticePanel";
      this._brariVanNoticePanel.noticeFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
      this._brariVanNoticePanel.Size = new System.Drawing.Size(479, 34);
      this._brariVanNoticePanel.TabIndex = 101;
      this._brariVanNoticePanel.Text = "Directory Importer Notice";
      this._brariVanNoticePanel.ConsolidateMetadataIds();
      // 
      // _brariVanTabControl
      // 
      this._brariVanTabControl.AutoSaveSettings = false;
      this._brariVanTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this._brariVanTabControl.BackColor = System.Drawing.Color.Transparent;
      this._brariVanTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this._brariVanTabControl.Location = new System.Drawing.Point(0, 34);
      this._brariVanTabControl.Margin = new System.Windows.Forms.Padding(0);
      this._brariVanTabControl.Name = "_brariVanTabControl";
      this._brariVanTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
      this._brariVanTabControl.ShowTabHeader = false; 
      this._brariVanTabControl.Size = new System.Drawing.Size(482, 416);
      this._brariVanTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this._brariVanTabControl.TabIndex = 99;
      this._brariVanTabControl.TabSelectionMenuVisible = false;
      this._brariVanTabControl.UserSettingsKey = "";
      this._brariVanTabControl.UseUserSettings = false;
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel.ColumnCount = 1;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.dialogButtonBar, 0, 2);
      this.tableLayoutPanel.Controls.Add(this._brariVanNoticePanel, 0, 0);
      this.tableLayoutPanel.Controls.Add(this._brariVanTabControl, 0, 1);
      this.tableLayoutPanel.Location = new System.Drawing.Point(8, 9);
      this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 3;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.Size = new System.Drawing.Size(482, 495);
      this.tableLayoutPanel.TabIndex = 101;
      //
      // UserDialog
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(498, 516);
      this.Controls.Add(this.tableLayoutPanel);
      this.FormMetadataId = 936;
      this.HelpContextId = 9; //UserDialog
      container4.ComponentName = "DialogButtonBar";
      container4.MetadataIds.Add(metadataLeaf7);
      container4.MetadataIds.Add(metadataLeaf8);
      container4.MetadataIds.Add(metadataLeaf9);
      container4.ThisComponent = this.dialogButtonBar;
      container5.ComponentName = "BrariVanNoticePanel";
      metadataLeaf11.ComponentName = "noticeText";
      metadataLeaf11.Id = 7046;
      metadataLeaf11.ThisComponent = null;
      container5.MetadataIds.Add(metadataLeaf11);
      container5.ThisComponent = this._brariVanNoticePanel;
      this.MetadataIds.Add(container4);
      this.MetadataIds.Add(container5);
      this.MinimumSize = new System.Drawing.Size(506, 550);
      this.Name = "UserDialog";
      this.Padding = new System.Windows.Forms.Padding(8, 9, 8, 6);
      this.Text = "Edit User";
      this._brariVanTabControl.LoadComponentSettings();
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);

		}

		#endregion
	}
}
