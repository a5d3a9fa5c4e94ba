namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Registers validators on the controls of a <see cref="BrariVanForm"/>: each runs when its control is validated
	/// (on leaving it) and all of them run before the form saves (<see cref="Validate"/>).
	/// </summary>
	public static class ValidatorManager
	{
		/// <summary>True while a panel or dialog validates its children (OK, Apply): a failing validator then fails its control.</summary>
		internal static bool FailControls;

		/// <summary>Runs <paramref name="validateChildren"/> (a panel's or dialog's ValidateChildren) with <see cref="FailControls"/> set.</summary>
		internal static bool ValidateFailingControls(System.Func<bool> validateChildren)
		{
			FailControls = true;
			try
			{
				return validateChildren();
			}
			finally
			{
				FailControls = false;
			}
		}

		/// <summary>Registers <paramref name="validator"/> for <paramref name="controlToValidate"/> on the validator's form.</summary>
		public static void Register(BaseValidator validator, Control controlToValidate)
		{
			validator.ControlToValidate = controlToValidate;
			if (validator.ParentBrariVanForm != null)
				validator.ParentBrariVanForm.Validators.Add(validator);
			controlToValidate.Validating += delegate(object sender, CancelEventArgs e)
			{
				if (!BaseValidator.IsPassing(validator.Validate()) && FailControls)
					e.Cancel = true;
			};
		}

		/// <summary>
		/// Registers a <see cref="CustomValidator"/> whose error message is the text of <paramref name="errorMessageMetadataId"/>
		/// (none for -1) and whose check is <paramref name="handler"/>.
		/// </summary>
		public static CustomValidator RegisterCustomValidator(BrariVanForm parentBrariVanForm, Control controlToValidate, int errorMessageMetadataId, CustomValidator.ValidatingEventHandler handler)
		{
			CustomValidator validator = new CustomValidator(parentBrariVanForm);
			validator.ErrorMessage = MetadataHelper.GetText(errorMessageMetadataId);
			validator.Validating += handler;
			Register(validator, controlToValidate);
			return validator;
		}

		/// <summary>Runs every validator registered on <paramref name="form"/>; true when all pass.</summary>
		public static bool Validate(BrariVanForm form)
		{
			bool isValid = true;
			foreach (BaseValidator validator in form.Validators.ToArray())
			{
				if (!BaseValidator.IsPassing(validator.Validate()))
					isValid = false;
			}
			return isValid;
		}
	}
}
