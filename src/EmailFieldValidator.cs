/*
 * Checks a form control's text as an e-mail address against a pattern from the administration
 * configuration, and only while that configuration is enabled.
 */
using System.Text.RegularExpressions;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class EmailFieldValidator : BaseValidator
	{
		private static readonly EmailAddressValidationConfiguration _configuration = BrariVan.Business.Administration.Administration.ConfigurationManager.EmailAddressValidationConfiguration;
		private static Regex _emailRegex;
		/// <summary>
		/// Looked up once for the type, so every instance shows the same localized message.
		/// </summary>
		private static string _errorMessage = Localization.GetDefaultLocalizer().GetLabelLocalized(9041);

		private static Regex EmailRegex
		{
			// Built on first access from the configured pattern, then shared by all instances.
			get { return _emailRegex ?? (_emailRegex = new Regex(_configuration.ValidationPattern)); }
		}

		public EmailFieldValidator(BrariVanForm parentBrariVanForm)
			: base(parentBrariVanForm)
		{
			ErrorMessage = _errorMessage;
		}

		protected override ControlValidationStatus ValidateCore()
		{
			if (_configuration.IsEnabled)
			{
				string emailAddress = ControlToValidate.Text.Trim();
				// Empty or whitespace-only text passes, so this check does not make the field
				// required.
				if (!string.IsNullOrEmpty(emailAddress) && !EmailRegex.IsMatch(emailAddress))
				{
					return ControlValidationStatus.RequiredFieldInvalid;
				}
			}
			return ControlValidationStatus.Ok;
		}
	}
}
