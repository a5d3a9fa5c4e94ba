/*
 * Shows one vendor in a dialog built on BrariVanDialog. The name box is bound to the vendor's Name
 * and is checked for uniqueness by a custom validator. The dialog is read-only for
 * non-administrators unless a new vendor is being added. Accept, Cancel and Help pass on to the
 * base dialog's SaveAndClose, CancelAndClose and Help. Persist writes the vendor through the
 * module's Service, and change notifications are forwarded as the module's VendorChanged event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// Adds or edits a vendor: its name, which must be unique. Saving persists the vendor through
	/// the module's Service and raises the module's VendorChanged event.
	/// </summary>
	public partial class VendorDialog : BrariVanDialog
	{
		/// <summary>
		/// The message shown by the custom validator when the name clashes with another vendor. It
		/// is passed in when the validator is registered in PostBindFormToData.
		/// </summary>
		private const int VendorNameNotUniqueErrorMessageId = 96044;

		/// <summary>
		/// The vendor being added or edited. The same object is handed to the base dialog, bound to
		/// the form, persisted, checked by Id in validation and sent in the change event.
		/// </summary>
		private Vendor _vendor;

		public VendorDialog(Vendor vendor, EditableObjectChangeType editableObjectChangeType)
			: base(vendor, editableObjectChangeType)
		{
			InitializeComponent();

			_vendor = vendor;
			// Anyone allowed to add a vendor may do so, but only administrators may change an
			// existing one; everyone else gets a read-only dialog.
			bool isEditable = TDE.Security.IsAdministrator() || (editableObjectChangeType == EditableObjectChangeType.Add);
			ReadOnly = !isEditable;
		}

		public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
		{
			base.NotifyEditableObjectChanged(editableObjectChangeType);

			// Other administration views are told about the add, edit or delete through the
			// module's VendorChanged event.
			VendorChangeEventArgs args = new VendorChangeEventArgs(_vendor, editableObjectChangeType);
			AdministrationAddIn.Instance.AdministrationModule.Events.VendorChanged(this, args);
		}

		public override void Persist()
		{
			base.Persist();
			// The base class runs first, then the vendor is written through the same database
			// session.
			AdministrationAddIn.Instance.AdministrationModule.Service.PersistVendor(DBSession, _vendor);
		}

		protected override void BindFormToData()
		{
			base.BindFormToData();
			// Replaces the design-time source, typeof(Vendor), with the actual instance. The name
			// box's Text binding then reads and writes this vendor's Name, and it writes back on
			// validation.
			vendorBindingSource.DataSource = _vendor;
		}

		protected override void PostBindFormToData()
		{
			base.PostBindFormToData();

			// Registered after binding, because the check reads the bound vendor's Id.
			ValidatorManager.RegisterCustomValidator(
				this, vendorTextBox, VendorNameNotUniqueErrorMessageId, new CustomValidator.ValidatingEventHandler(vendorValidator_Validating));
		}

		#region EventHandlers

		private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
		{
			SaveAndClose();
		}

		private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
		{
			CancelAndClose();
		}

		private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
		{
			Help();
		}

		private void vendorValidator_Validating(object sender, ValidatingCancelEventArgs e)
		{
			// Trimming makes " Acme " be checked as "Acme", and a name made only of spaces counts
			// as blank.
			string vendorName = vendorTextBox.Text.Trim();
			// Blank names skip the lookup; the current Id is passed so an edited vendor is not
			// reported as a duplicate of itself.
			if (vendorName != String.Empty && AdministrationAddIn.Instance.AdministrationModule.Service.IsDuplicateVendor(vendorName, _vendor.Id))
			{
				// Only a clash sets the status; otherwise the status is left as it was.
				e.ValidationStatus = ControlValidationStatus.Invalid;
			}
		}

		#endregion EventHandlers

		#region Properties

		protected override ErrorCode SaveErrorCode
		{
			get { return AdministrationModuleErrorCode.SaveVendor; }
		}

		protected override ErrorCode CloseErrorCode
		{
			get { return AdministrationModuleErrorCode.CloseVendor; }
		}

		#endregion Properties

		#region Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The button bar has CausesValidation false, so focus can move to Cancel or Help without
		/// first validating the name box.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf vendorTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.vendorTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.vendorBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.vendorBindingSource)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.IsRequired = false;
			this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
			this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(322, 26);
			this.descriptionLabel.TabIndex = 0;
			this.descriptionLabel.Text = "Vendors are the companies you buy assets and services from.";
			// 
			// vendorTextBox
			// 
			this.vendorTextBox.Caption = "Name:";
			this.vendorTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.vendorTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vendorTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.vendorTextBox.FormKey = null;
			this.vendorTextBox.HasPaddingForErrorIcon = true;
			this.vendorTextBox.Location = new System.Drawing.Point(0, 55);
			this.vendorTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.vendorTextBox.Name = "vendorTextBox";
			this.vendorTextBox.Size = new System.Drawing.Size(327, 35);
			this.vendorTextBox.TabIndex = 1;
			// 
			// vendorBindingSource
			// 
			this.vendorBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.Vendor);
			// 
			// dialogButtonBar
			// 
			this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
			this.dialogButtonBar.AutoSize = true;
			this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar.CausesValidation = false;
			this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar.FormDefaultButtons = true;
			this.dialogButtonBar.Location = new System.Drawing.Point(10, 100);
			this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
			helpButtonMetadata.ComponentName = "helpButton";
			helpButtonMetadata.Id = 929;
			cancelButtonMetadata.ComponentName = "cancelButton";
			cancelButtonMetadata.Id = 931;
			acceptButtonMetadata.ComponentName = "acceptButton";
			acceptButtonMetadata.Id = 930;
			this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
			this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar.Name = "dialogButtonBar";
			this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar.Size = new System.Drawing.Size(327, 43);
			this.dialogButtonBar.TabIndex = 1;
			this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
			this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
			this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
			this.dialogButtonBar.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.vendorTextBox, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 90);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// VendorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(342, 153);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogButtonBar);
			this.FormMetadataId = 2760;
			this.HelpContextId = 1057;
			descriptionLabelMetadata.ComponentName = "descriptionLabel";
			descriptionLabelMetadata.Id = 96045;
			descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
			vendorTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
			vendorTextBoxMetadata.Id = 1009;
			vendorTextBoxMetadata.ThisComponent = this.vendorTextBox;
			dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
			dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
			dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
			this.MetadataIds.Add(descriptionLabelMetadata);
			this.MetadataIds.Add(vendorTextBoxMetadata);
			this.MetadataIds.Add(dialogButtonBarMetadata);
			this.MinimumSize = new System.Drawing.Size(340, 180);
			this.Name = "VendorDialog";
			this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.Text = "Vendor";
			((System.ComponentModel.ISupportInitialize)(this.vendorBindingSource)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox vendorTextBox;
		private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
		private System.Windows.Forms.BindingSource vendorBindingSource;
	}
}
