namespace BrariVan.Application.TechnicianClient.AddIn.Administration {
	using System.ComponentModel;
	using System.Windows.Forms;
	using BrariVan.Application.Framework;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Core.BOM;
	using BrariVan.Core.DirectoryImporter;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.Localization;
	using System.Collections.Generic;
	using BrariVan.Core.BOM.Reporting;
	using BrariVan.Core.Configuration;
	using BrariVan.Core.Security;

	/// <summary>
	/// Shows the panel for editing a technician's notification contact information.
	/// </summary>
	public partial class TechnicianNotificationPanel : BrariVanPanel {
		//Private members
		private Technician _technician;
		private BrariVanForm _parentForm;
		private Dictionary<string, Control> DirectoryImporterControlMap = new Dictionary<string, Control>();

        /// <summary>
        /// The parameterless constructor leaves the technician unset, so data binding is not
        /// possible from it.
        /// </summary>
        public TechnicianNotificationPanel() {
			InitializeComponent();
		}

		/// <summary>
		/// Creates a new instance of the <see cref="TechnicianNotificationPanel"/> class with a parent form.
		/// </summary>
		/// <param name="parentForm">The parent form</param>
		public TechnicianNotificationPanel(BrariVanForm parentForm) {
			InitializeComponent();
			// Binding needs a technician, so the parent form's EditableObject must be a
			// Technician, or the cast throws.
			_technician = (Technician)parentForm.EditableObject;
			_parentForm = parentForm;
			SetupDirectoryImporter();
		}

		private void SetupDirectoryImporter()
		{
			// The keys are directory-import field names; a control is italicized when its key
			// appears in the imported technician fields.
			DirectoryImporterControlMap.Add("EMAILADDR", emailLabeledTextBox.TextBox);
			DirectoryImporterControlMap.Add("TEXTMSG", smsEmailLabeledTextBox.TextBox);

			DirectoryImporterConfigurationManager manager = new DirectoryImporterConfigurationManager();
			// Only the first configured directory location is consulted, so a configuration with
			// no locations throws here.
			ImportFieldCollection fieldCollection = manager.LocationConfiguration.DirectoryLocations[0].TechnicianFields;
			MappingDataBuilder.ItalicizeMappedFields(fieldCollection, DirectoryImporterControlMap);
		}

		/// <summary>
		/// Binds the controls in this panel to the data source.
		/// </summary>
		protected override void BindPanelToData() {
			base.BindPanelToData();
			// Binding the two contact objects separately lets each group box edit its own contact;
			// the text boxes push to them only on validation.
			this.emailContactBindingSource.DataSource = _technician.Email;
			this.textMessageContactBindingSource.DataSource = _technician.TextMessage;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
        #endregion
    }
}
