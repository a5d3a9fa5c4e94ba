namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Text;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Core.DataAccess;
	using BrariVan.Framework.ErrorHandling;

	/// <summary>
	/// A dialog that edits one object: <see cref="SaveAndClose"/> validates the controls (their validators through
	/// <see cref="ValidatorManager"/>), persists the object in a transaction of <see cref="BrariVanForm.DBSession"/> and
	/// closes; <see cref="CancelAndClose"/> drops the edits; closing with unsaved changes asks whether to save.
	/// </summary>
	public class BrariVanDialog : BrariVanForm
	{
		#region Fields

		private const int MaxMessageLines = 10;
		private const string SaveChangesPrompt = "Do you want to save your changes?";

		private EditableObjectChangeType _editableObjectChangeType;
		private bool _closingHandled;
		private bool _tracksChanges;
		private bool _closeMessage;

		#endregion

		#region Constructors

		/// <summary>Creates a dialog that edits nothing.</summary>
		public BrariVanDialog()
		{
			MinimizeBox = false;
			ShowInTaskbar = false;
		}

		/// <summary>Creates a dialog for <paramref name="editableObject"/>; it saves through a session of its own.</summary>
		public BrariVanDialog(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
			: this()
		{
			EditableObject = editableObject;
			_editableObjectChangeType = editableObjectChangeType;
		}

		/// <summary>Creates a dialog for <paramref name="editableObject"/> that saves through <paramref name="dbSession"/>.</summary>
		public BrariVanDialog(IEditableObject editableObject, DBSession dbSession)
			: this()
		{
			EditableObject = editableObject;
			DBSession = dbSession;
			_editableObjectChangeType = EditableObjectChangeType.Update;
		}

		#endregion

		#region Properties

		/// <summary>Whether the edited object is being created or updated.</summary>
		public EditableObjectChangeType EditableObjectChangeType
		{
			get { return _editableObjectChangeType; }
		}

		/// <summary>The error code of a failed save.</summary>
		protected virtual ErrorCode SaveErrorCode
		{
			get { return null; }
		}

		/// <summary>The error code of a failed close.</summary>
		protected virtual ErrorCode CloseErrorCode
		{
			get { return null; }
		}

		/// <summary>The text boxes checked as the user types.</summary>
		protected virtual Keyoti.RapidSpell.IAYTTextBox[] AsYouTypeControlsToSpellCheck
		{
			get { return new Keyoti.RapidSpell.IAYTTextBox[0]; }
		}

		/// <summary>The text boxes checked by the spell checker.</summary>
		protected virtual TextBoxBase[] ControlsToSpellCheck
		{
			get { return new TextBoxBase[0]; }
		}

		#endregion

		#region Save and close

		/// <summary>Saves; closes with OK when the save succeeded.</summary>
		public void SaveAndClose()
		{
			if (Save())
			{
				_closingHandled = true;
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Closes with Cancel; when the dialog should ask (<see cref="ShouldPromptToSave"/>) it first asks whether to
		/// save: Yes saves and closes with OK, No drops the edits, Cancel keeps the dialog open.
		/// </summary>
		public void CancelAndClose()
		{
			if (ShouldPromptToSave(false))
			{
				switch (TDE.ShowDialog(SaveChangesPrompt, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{
					case DialogResult.Yes:
						SaveAndClose();
						return;
					case DialogResult.Cancel:
						DialogResult = DialogResult.None;
						return;
				}
			}
			try
			{
				if (EditableObject != null)
					EditableObject.CancelEdit();
			}
			catch (Exception exception)
			{
				if (CloseErrorCode == null)
					throw;
				throw new ApplicationErrorException(exception, CloseErrorCode);
			}
			_closingHandled = true;
			IsDirty = false;
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Validates the form and persists it in one transaction; shows the validation errors and returns false when
		/// the form is not valid.
		/// </summary>
		public virtual bool Save()
		{
			if (!IsFormValid())
			{
				ShowValidationErrorDialog();
				return false;
			}
			try
			{
				if (EditableObject != null)
					EditableObject.EndEdit();
				using (DBSession dbSession = DBSession.Connect())
				{
					dbSession.BeginTransaction();
					try
					{
						Persist();
						dbSession.CommitTransaction();
					}
					catch
					{
						dbSession.RollbackTransaction();
						throw;
					}
				}
			}
			catch (Exception exception)
			{
				if (SaveErrorCode == null || exception is BaseException)
					throw;
				throw new ApplicationErrorException(exception, SaveErrorCode);
			}
			NotifyEditableObjectChanged(_editableObjectChangeType);
			IsDirty = false;
			return true;
		}

		/// <summary>Writes the edited data through <see cref="BrariVanForm.DBSession"/>; derived dialogs save their object here.</summary>
		public virtual void Persist()
		{
		}

		/// <summary>Called after a successful save; derived dialogs tell listeners here.</summary>
		public virtual void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
		{
			if (_editableObjectChangeType == EditableObjectChangeType.Create)
				_editableObjectChangeType = EditableObjectChangeType.Update;
		}

		/// <summary>True when every control and every registered validator accepts its value.</summary>
		protected virtual bool IsFormValid()
		{
			bool childrenValid = ValidatorManager.ValidateFailingControls(ValidateChildren);
			return ValidateRegisteredValidators() && childrenValid;
		}

		/// <summary>Shows the messages of the validators that failed.</summary>
		public virtual void ShowValidationErrorDialog()
		{
			StringBuilder text = new StringBuilder();
			int lines = 0;
			foreach (BaseValidator validator in Validators)
			{
				if (!validator.IsValid && !string.IsNullOrEmpty(validator.ErrorMessage) && lines++ < MaxMessageLines)
					text.AppendLine(validator.ErrorMessage);
			}
			if (text.Length > 0)
				TDE.ShowDialog(text.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>True when closing should ask whether to save: the dialog holds changes, or it creates a new object and <paramref name="shouldAlwaysPromptToSaveNew"/> is set.</summary>
		public virtual bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
		{
			return IsDirty || (shouldAlwaysPromptToSaveNew && _editableObjectChangeType == EditableObjectChangeType.Create);
		}

		/// <summary>Asks whether to save before closing: Yes saves (and keeps the dialog open if that fails), No drops the edits, Cancel keeps the dialog open.</summary>
		public void PromptToSave(FormClosingEventArgs e)
		{
			_closingHandled = true;
			switch (TDE.ShowDialog(SaveChangesPrompt, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					e.Cancel = !Save();
					if (!e.Cancel)
						DialogResult = DialogResult.OK;
					break;
				case DialogResult.No:
					if (EditableObject != null)
						EditableObject.CancelEdit();
					e.Cancel = false;
					break;
				default:
					e.Cancel = true;
					break;
			}
			_closingHandled = !e.Cancel;
		}


		#endregion

		#region Overrides

		/// <summary>Starts the edit of the object, loads, then marks the dialog changed whenever a bound control writes to its data.</summary>
		protected override void OnLoad(EventArgs e)
		{
			if (EditableObject != null)
				EditableObject.BeginEdit();
			base.OnLoad(e);
			if (!_tracksChanges)
			{
				_tracksChanges = true;
				TrackChanges(this);
			}
			IsDirty = false;
		}

		/// <summary>Notes a close message: Mono validates every control before it closes a form, Windows closes a dialog unvalidated.</summary>
		protected override void WndProc(ref Message m)
		{
			_closeMessage = m.Msg == 0x0010; // WM_CLOSE
			base.WndProc(ref m);
			_closeMessage = false;
		}

		/// <summary>Validates the controls, except for Mono's validation of a closing dialog.</summary>
		public override bool ValidateChildren()
		{
			if (_closeMessage)
			{
				_closeMessage = false;
				return true;
			}
			return base.ValidateChildren();
		}

		/// <summary>Drops the edits of an object that was not saved when the dialog closes.</summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && !_closingHandled && EditableObject != null && DialogResult != DialogResult.OK)
				EditableObject.CancelEdit();
		}

		#endregion

		#region Private methods

		private void TrackChanges(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				foreach (Binding binding in control.DataBindings)
				{
					binding.BindingComplete += OnBindingComplete;
					// An empty control writes null to an object property (Mono writes DBNull unless told)
					PropertyDescriptor property = binding.BindingManagerBase == null ? null : binding.BindingManagerBase.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true);
					if (property != null && !property.PropertyType.IsValueType && binding.DataSourceNullValue == DBNull.Value)
						binding.DataSourceNullValue = null;
				}
				TrackChanges(control);
			}
		}

		private void OnBindingComplete(object sender, BindingCompleteEventArgs e)
		{
			if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate && e.BindingCompleteState == BindingCompleteState.Success)
				IsDirty = true;
		}

		#endregion
	}
}
