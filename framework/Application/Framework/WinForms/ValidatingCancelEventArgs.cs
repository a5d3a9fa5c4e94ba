namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;

	/// <summary>Data of <see cref="CustomValidator.Validating"/>: the handler sets <see cref="ValidationStatus"/> (or Cancel) to refuse the value.</summary>
	public class ValidatingCancelEventArgs : CancelEventArgs
	{
		private ControlValidationStatus _validationStatus = ControlValidationStatus.Valid;

		/// <summary>The outcome; <see cref="ControlValidationStatus.Valid"/> until a handler changes it.</summary>
		public ControlValidationStatus ValidationStatus
		{
			get { return _validationStatus; }
			set { _validationStatus = value; }
		}
	}
}
