namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>
	/// The outcome of validating a control. <see cref="Ok"/>, <see cref="Valid"/> and <see cref="Pass"/> pass;
	/// every other value fails and shows the validator's error message next to the control.
	/// </summary>
	public enum ControlValidationStatus
	{
		/// <summary>The value is accepted.</summary>
		Ok,
		/// <summary>The value is accepted.</summary>
		Valid,
		/// <summary>The value is accepted.</summary>
		Pass,
		/// <summary>The value is not accepted.</summary>
		Invalid,
		/// <summary>The value is not accepted.</summary>
		Error,
		/// <summary>The value is not accepted.</summary>
		Failure,
		/// <summary>The value is not accepted.</summary>
		Fatal,
		/// <summary>A required value is missing or malformed.</summary>
		RequiredFieldInvalid,
		/// <summary>A check outside the form refused the value.</summary>
		ExternalValidationFailed,
		/// <summary>The value is not accepted; shown with the error icon and the error provider.</summary>
		ErrorTipIconAndErrorProvider
	}
}
