/*
 * Edits one Location in a dialog built on BrariVanDialog. The constructor keeps the location and
 * makes the dialog read-only unless the user is an administrator or the change type is Add.
 * BindFormToData points the binding source at the location, so the textbox reads and writes its
 * Name. PostBindFormToData adds a check for duplicate names. Persist saves through the
 * administration service, and NotifyEditableObjectChanged raises LocationChanged. Accept, Cancel
 * and Help pass straight to the base class's save, cancel and help calls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public partial class LocationDialog : BrariVanDialog
	{
		private const int LocationNameNotUniqueErrorMessageId = 1351;

		private Location _location;

		public LocationDialog(Location location, EditableObjectChangeType editableObjectChangeType)
			: base(location, editableObjectChangeType)
		{
			InitializeComponent();

			_location = location;
			// A non-administrator can fill in a new location but sees every existing one
			// read-only.
			bool isEditable = Security.IsAdministrator() || (editableObjectChangeType == EditableObjectChangeType.Add);
			ReadOnly = !isEditable;
		}

		public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
		{
			base.NotifyEditableObjectChanged(editableObjectChangeType);

			LocationChangeEventArgs args = new LocationChangeEventArgs(_location, editableObjectChangeType);
			// The event fires after the base notification and carries the same change type and the
			// same location instance.
			AdministrationAddIn.Instance.AdministrationModule.Events.LocationChanged(this, args);
		}

		public override void Persist()
		{
			base.Persist();
			// base.Persist runs first, then the location is saved in the dialog's own DBSession.
			AdministrationAddIn.Instance.AdministrationModule.Service.PersistLocation(DBSession, _location);
		}

		protected override void BindFormToData()
		{
			base.BindFormToData();
			// The binding source held only the Location type at design time; from here on, edits
			// to the textbox are written into _location.Name when the textbox validates.
			locationBindingSource.DataSource = _location;
		}

		protected override void PostBindFormToData()
		{
			base.PostBindFormToData();

			// Error message 1351 is tied to locationTextBox and shown when the handler below marks
			// the textbox Invalid.
			ValidatorManager.RegisterCustomValidator(
				this, locationTextBox, LocationNameNotUniqueErrorMessageId, new CustomValidator.ValidatingEventHandler(locationValidator_Validating));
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

		private void locationValidator_Validating(object sender, ValidatingCancelEventArgs e)
		{
			string locationName = locationTextBox.Text.Trim();
			// The name is trimmed before the lookup, so " Tampa " is checked as "Tampa". Empty or
			// blank text skips the service call, and then the status is left unchanged.
			if (locationName != String.Empty && AdministrationAddIn.Instance.AdministrationModule.Service.IsDuplicateLocation(locationName, _location.Id))
			{
				e.ValidationStatus = ControlValidationStatus.Invalid;
			}
		}

		#endregion EventHandlers

		#region Properties

		protected override ErrorCode SaveErrorCode
		{
			get { return AdministrationModuleErrorCode.SaveLocation; }
		}

		protected override ErrorCode CloseErrorCode
		{
			get { return AdministrationModuleErrorCode.CloseLocation; }
		}

		#endregion Properties
	}
}
