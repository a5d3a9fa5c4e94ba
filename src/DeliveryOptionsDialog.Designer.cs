using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Reporting;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class DeliveryOptionsDialog : BrariVanDialog
    {
        private const int EmailAddressRequiredErrorMetadataId = 9044;
        private readonly ReportSchedule _reportSchedule;
		private CustomValidator _emailAddressRequiredValidator;
		private System.ComponentModel.IContainer components;
		private DialogButtonBar dialogButtonBar;
		private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
		private BrariVanLabeledTextBox toAddressTextBox;
		private BrariVanLabeledTextBox ccAddressTextBox;
		private BrariVanLabeledTextBox bccAddressTextBox;
		private BrariVanLabeledTextBox subjectTextBox;
		private BrariVanGroupBox bodyTextGroupBox;
		private BrariVanAYTTextBox bodyTextMemo;
		private System.Windows.Forms.BindingSource reportScheduleBindingSource;

		public DeliveryOptionsDialog(ReportSchedule reportSchedule)
		{
			InitializeComponent();
            _reportSchedule = reportSchedule;
		}

		protected override bool IsFormValid()
		{
			bool isFormValid = base.IsFormValid();

			if (isFormValid)
			{
				reportScheduleBindingSource.RaiseListChangedEvents = false;
				try
				{
					toAddressTextBox.DataBindings["Text"].WriteValue();
					ccAddressTextBox.DataBindings["Text"].WriteValue();
					bccAddressTextBox.DataBindings["Text"].WriteValue();
					subjectTextBox.DataBindings["Text"].WriteValue();
					bodyTextMemo.DataBindings["Text"].WriteValue();
				}
				finally
				{
					reportScheduleBindingSource.RaiseListChangedEvents = true;
				}
			}

			return isFormValid;
		}

		protected override void PostApplyMetadata()
		{
			base.PostApplyMetadata();
			SetupUIControls();
		}

		protected override void BindFormToData()
		{
			base.BindFormToData();

            reportScheduleBindingSource.DataSource = _reportSchedule;
		}

		protected override void PostBindFormToData()
		{
			base.PostBindFormToData();

			AcceptButton = dialogButtonBar.AcceptButton;
			CancelButton = dialogButtonBar.CancelButton;
		}

		public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
		{
		    return IsDirty;
		}

		protected override Keyoti.RapidSpell.IAYTTextBox[] AsYouTypeControlsToSpellCheck
		{
			get
			{
				return new[] { bodyTextMemo };
			}
		}

		protected override System.Windows.Forms.TextBoxBase[] ControlsToSpellCheck
		{
			get
			{
				return new System.Windows.Forms.TextBoxBase[] { bodyTextMemo };
			}
		}

		private void SetupUIControls()
		{
            _emailAddressRequiredValidator = ValidatorManager.RegisterCustomValidator(this, toAddressTextBox, EmailAddressRequiredErrorMetadataId, EmailAddressRequired_Validating);
			ValidatorManager.Register(new EmailFieldValidator(this), toAddressTextBox);
			ValidatorManager.Register(new EmailFieldValidator(this), ccAddressTextBox);
			ValidatorManager.Register(new EmailFieldValidator(this), bccAddressTextBox);

			toAddressTextBox.TextBox.TextChanged += AddressTextBoxOnTextChanged;
			ccAddressTextBox.TextBox.TextChanged += AddressTextBoxOnTextChanged;
			bccAddressTextBox.TextBox.TextChanged += AddressTextBoxOnTextChanged;

			int largestLabelSize = System.Math.Max(System.Math.Max(toAddressTextBox.LabelControl.Size.Width, ccAddressTextBox.LabelControl.Size.Width), System.Math.Max(bccAddressTextBox.LabelControl.Size.Width, subjectTextBox.LabelControl.Size.Width));
			toAddressTextBox.FixedLabelSize = largestLabelSize;
			ccAddressTextBox.FixedLabelSize = largestLabelSize;
			bccAddressTextBox.FixedLabelSize = largestLabelSize;
			subjectTextBox.FixedLabelSize = largestLabelSize;
		}

		private void EmailAddressRequired_Validating(object sender, ValidatingCancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(toAddressTextBox.Text) && string.IsNullOrWhiteSpace(ccAddressTextBox.Text) && string.IsNullOrWhiteSpace(bccAddressTextBox.Text))
			{
				e.ValidationStatus = ControlValidationStatus.Invalid;
			}
		}

		private void AddressTextBoxOnTextChanged(object sender, System.EventArgs eventArgs)
		{
			if (_emailAddressRequiredValidator != null)
			{
				_emailAddressRequiredValidator.Validate();
			}
		}

		#region Buttons

		private void dialogButtonBar_HelpButtonClick(object sender, System.EventArgs e)
		{
			Help();
		}

		private void dialogButtonBar_CancelButtonClick(object sender, System.EventArgs e)
		{
			CancelAndClose();
		}

		private void dialogButtonBar_AcceptButtonClick(object sender, System.EventArgs e)
		{
			SaveAndClose();
		}
		#endregion

		protected override void OnShown(System.EventArgs e)
		{
			base.OnShown(e);

			bodyTextMemo.Focus();
			bodyTextMemo.SelectionLength = 0;
			bodyTextMemo.SelectionStart = bodyTextMemo.Text.Length;
			bodyTextMemo.ScrollToCaret();
		}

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
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.toAddressTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.reportScheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ccAddressTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.bccAddressTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.subjectTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.bodyTextGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.bodyTextMemo = new BrariVan.Application.Framework.WinForms.BrariVanAYTTextBox();
			this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.reportScheduleBindingSource)).BeginInit();
			this.bodyTextGroupBox.SuspendLayout();
			this.mainTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// toAddressTextBox
			// 
			this.toAddressTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.toAddressTextBox.AutoSize = true;
			this.toAddressTextBox.Caption = "To:";
			this.toAddressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportScheduleBindingSource, "ToAddress", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.toAddressTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.toAddressTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.toAddressTextBox.FormKey = null;
			this.toAddressTextBox.HasPaddingForErrorIcon = true;
			this.toAddressTextBox.LabelPosition = BrariVan.Application.Framework.WinForms.LabelPosition.Left;
			this.toAddressTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.toAddressTextBox.Name = "toAddressTextBox";
			this.toAddressTextBox.IsRequired = false;
			this.toAddressTextBox.Size = new System.Drawing.Size(609, 20);
			this.toAddressTextBox.TabIndex = 0;
			// 
			// reportScheduleBindingSource
			// 
			this.reportScheduleBindingSource.DataSource = typeof(BrariVan.Core.BOM.Reporting.ReportSchedule);
			// 
			// ccAddressTextBox
			// 
			this.ccAddressTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ccAddressTextBox.AutoSize = true;
			this.ccAddressTextBox.Caption = "CC:";
			this.ccAddressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportScheduleBindingSource, "CcAddress", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.ccAddressTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.ccAddressTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.ccAddressTextBox.FormKey = null;
			this.ccAddressTextBox.HasPaddingForErrorIcon = true;
			this.ccAddressTextBox.LabelPosition = BrariVan.Application.Framework.WinForms.LabelPosition.Left;
			this.ccAddressTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.ccAddressTextBox.Name = "ccAddressTextBox";
			this.ccAddressTextBox.Size = new System.Drawing.Size(609, 20);
			this.ccAddressTextBox.TabIndex = 1;
			// 
			// bccAddressTextBox
			// 
			this.bccAddressTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.bccAddressTextBox.AutoSize = true;
			this.bccAddressTextBox.Caption = "BCC:";
			this.bccAddressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportScheduleBindingSource, "BccAddress", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.bccAddressTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.bccAddressTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.bccAddressTextBox.FormKey = null;
			this.bccAddressTextBox.HasPaddingForErrorIcon = true;
			this.bccAddressTextBox.LabelPosition = BrariVan.Application.Framework.WinForms.LabelPosition.Left;
			this.bccAddressTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.bccAddressTextBox.Name = "bccAddressTextBox";
			this.bccAddressTextBox.Size = new System.Drawing.Size(609, 20);
			this.bccAddressTextBox.TabIndex = 2;
			// 
			// subjectTextBox
			// 
			this.subjectTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.subjectTextBox.AutoSize = true;
			this.subjectTextBox.Caption = "Subject:";
			this.subjectTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportScheduleBindingSource, "Subject", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.subjectTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.subjectTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.subjectTextBox.FormKey = null;
			this.subjectTextBox.HasPaddingForErrorIcon = true;
			this.subjectTextBox.LabelPosition = BrariVan.Application.Framework.WinForms.LabelPosition.Left;
			this.subjectTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.subjectTextBox.Name = "subjectTextBox";
			this.subjectTextBox.Size = new System.Drawing.Size(455, 20);
			this.subjectTextBox.TabIndex = 3;
			// 
			// bodyTextGroupBox
			// 
			this.bodyTextGroupBox.Controls.Add(this.bodyTextMemo);
			this.bodyTextGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bodyTextGroupBox.Location = new System.Drawing.Point(3, 83);
			this.bodyTextGroupBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.bodyTextGroupBox.Name = "bodyTextGroupBox";
			this.bodyTextGroupBox.Size = new System.Drawing.Size(611, 251);
			this.bodyTextGroupBox.TabIndex = 4;
			this.bodyTextGroupBox.TabStop = false;
			this.bodyTextGroupBox.Text = "Body Text";
			// 
			// bodyTextMemo
			// 
			this.bodyTextMemo.AcceptsReturn = true;
			this.bodyTextMemo.AcceptsTab = true;
			this.bodyTextMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bodyTextMemo.ContextMenuStripDefault = null;
			this.bodyTextMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportScheduleBindingSource, "BodyText", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.bodyTextMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bodyTextMemo.GetFocusOnContextMenu = true;
			this.bodyTextMemo.Location = new System.Drawing.Point(5, 5);
			this.bodyTextMemo.Margin = new System.Windows.Forms.Padding(5);
			this.bodyTextMemo.MaxLength = 0;
			this.bodyTextMemo.Multiline = true;
			this.bodyTextMemo.Name = "bodyTextMemo";
			this.bodyTextMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.bodyTextMemo.ShowCutCopyPasteContextMenu = true;
			this.bodyTextMemo.Size = new System.Drawing.Size(510, 222);
			this.bodyTextMemo.TabIndex = 0;
			this.bodyTextMemo.UnderlineYOffset = 0;
			// 
			// dialogButtonBar
			// 
			this.dialogButtonBar.AutoSize = true;
			this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar.Location = new System.Drawing.Point(10, 393);
			this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf2.ComponentName = "helpButton";
			metadataLeaf2.Id = 9099;
			this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
			metadataLeaf1.ComponentName = "cancelButton";
			metadataLeaf1.Id = 9101;
			this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
			metadataLeaf.ComponentName = "acceptButton";
			metadataLeaf.Id = 9100;
			this.dialogButtonBar.MetadataIds.Add(metadataLeaf);
			this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar.Name = "dialogButtonBar";
			this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar.Size = new System.Drawing.Size(617, 43);
			this.dialogButtonBar.TabIndex = 1;
			this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
			this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
			this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
			this.dialogButtonBar.ConsolidateMetadataIds();
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.ColumnCount = 1;
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Controls.Add(this.toAddressTextBox, 0, 0);
			this.mainTableLayoutPanel.Controls.Add(this.ccAddressTextBox, 0, 1);
			this.mainTableLayoutPanel.Controls.Add(this.bccAddressTextBox, 0, 2);
			this.mainTableLayoutPanel.Controls.Add(this.subjectTextBox, 0, 3);
			this.mainTableLayoutPanel.Controls.Add(this.bodyTextGroupBox, 0, 4);
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 5;
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Size = new System.Drawing.Size(617, 383);
			this.mainTableLayoutPanel.TabIndex = 0;
			// 
			// DeliveryOptionsDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(632, 446);
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Controls.Add(this.dialogButtonBar);
			this.FormMetadataId = 9093;
			this.HelpContextId = 12025;
			metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf3.Id = 9094;
			metadataLeaf3.ThisComponent = this.toAddressTextBox;
			this.MetadataIds.Add(metadataLeaf3);
			metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf4.Id = 9095;
			metadataLeaf4.ThisComponent = this.ccAddressTextBox;
			this.MetadataIds.Add(metadataLeaf4);
			metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf5.Id = 9096;
			metadataLeaf5.ThisComponent = this.bccAddressTextBox;
			this.MetadataIds.Add(metadataLeaf5);
			metadataLeaf6.ComponentName = "subjectTextBox";
			metadataLeaf6.Id = 9097;
			metadataLeaf6.ThisComponent = this.subjectTextBox;
			this.MetadataIds.Add(metadataLeaf6);
			metadataLeaf7.ComponentName = "bodyTextGroupBox";
			metadataLeaf7.Id = 9098;
			metadataLeaf7.ThisComponent = this.bodyTextGroupBox;
			this.MetadataIds.Add(metadataLeaf7);
			metadataContainer1.ComponentName = "DialogButtonBar";
			metadataContainer1.MetadataIds.Add(metadataLeaf2);
			metadataContainer1.MetadataIds.Add(metadataLeaf1);
			metadataContainer1.MetadataIds.Add(metadataLeaf);
			metadataContainer1.ThisComponent = this.dialogButtonBar;
			this.MetadataIds.Add(metadataContainer1);
			this.MinimumSize = new System.Drawing.Size(455, 355);
			this.Name = "DeliveryOptionsDialog";
			this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Delivery Options";
			((System.ComponentModel.ISupportInitialize)(this.reportScheduleBindingSource)).EndInit();
			this.bodyTextGroupBox.ResumeLayout(false);
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.mainTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
    }
}
