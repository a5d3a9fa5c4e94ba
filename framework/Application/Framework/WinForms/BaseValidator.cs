namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>
	/// Checks the value of one control of a <see cref="BrariVanForm"/>. Registered through <see cref="ValidatorManager"/>,
	/// it runs when the control loses focus and before the form saves; a failure shows <see cref="ErrorMessage"/> next to the control.
	/// </summary>
	public abstract class BaseValidator
	{
		#region Fields

		private readonly BrariVanForm _parentBrariVanForm;
		private ControlValidationStatus _status = ControlValidationStatus.Valid;

		#endregion

		#region Constructors

		/// <summary>Creates a validator for a control of <paramref name="parentBrariVanForm"/>.</summary>
		protected BaseValidator(BrariVanForm parentBrariVanForm)
		{
			_parentBrariVanForm = parentBrariVanForm;
		}

		#endregion

		#region Properties

		/// <summary>The form whose save this validator guards.</summary>
		public BrariVanForm ParentBrariVanForm
		{
			get { return _parentBrariVanForm; }
		}

		/// <summary>The control whose value is checked.</summary>
		public Control ControlToValidate { get; set; }

		/// <summary>The message shown when the value is refused.</summary>
		public string ErrorMessage { get; set; }

		/// <summary>The outcome of the last <see cref="Validate"/>.</summary>
		public ControlValidationStatus ValidationStatus
		{
			get { return _status; }
		}

		/// <summary>True when the last <see cref="Validate"/> passed.</summary>
		public bool IsValid
		{
			get { return IsPassing(_status); }
		}

		#endregion

		#region Methods

		/// <summary>Checks the control now, shows or clears its error and returns the outcome.</summary>
		public ControlValidationStatus Validate()
		{
			_status = ControlToValidate == null || ControlToValidate.IsDisposed ? ControlValidationStatus.Valid : ValidateCore();
			if (_parentBrariVanForm != null && ControlToValidate != null)
				_parentBrariVanForm.SetValidationError(ControlToValidate, IsValid ? string.Empty : (ErrorMessage ?? string.Empty));
			return _status;
		}

		/// <summary>Checks the value of <see cref="ControlToValidate"/>.</summary>
		protected abstract ControlValidationStatus ValidateCore();

		/// <summary>True for the statuses that accept the value.</summary>
		public static bool IsPassing(ControlValidationStatus status)
		{
			return status == ControlValidationStatus.Ok || status == ControlValidationStatus.Valid || status == ControlValidationStatus.Pass;
		}

		#endregion
	}
}
