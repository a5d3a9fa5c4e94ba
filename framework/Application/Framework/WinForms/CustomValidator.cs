namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>A validator whose check is the handler of its <see cref="Validating"/> event.</summary>
	public class CustomValidator : BaseValidator
	{
		/// <summary>Handles <see cref="Validating"/>; the sender is the validator.</summary>
		public delegate void ValidatingEventHandler(object sender, ValidatingCancelEventArgs e);

		/// <summary>Raised to check the value; the handler sets the status of the event data.</summary>
		public event ValidatingEventHandler Validating;

		/// <summary>Creates a validator for a control of <paramref name="parentBrariVanForm"/>.</summary>
		public CustomValidator(BrariVanForm parentBrariVanForm)
			: base(parentBrariVanForm)
		{
		}

		/// <summary>Raises <see cref="Validating"/>: a handler that cancels or sets a failing status refuses the value.</summary>
		protected override ControlValidationStatus ValidateCore()
		{
			ValidatingCancelEventArgs e = new ValidatingCancelEventArgs();
			if (Validating != null)
				Validating(this, e);
			if (e.Cancel && IsPassing(e.ValidationStatus))
				return ControlValidationStatus.Invalid;
			return e.ValidationStatus;
		}
	}
}
