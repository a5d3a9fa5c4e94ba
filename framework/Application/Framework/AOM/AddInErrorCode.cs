namespace BrariVan.Application.Framework.AOM
{
	using BrariVan.Framework.ErrorHandling;

	/// <summary>
	/// Error codes of add-ins and their modules.
	/// </summary>
	public sealed class AddInErrorCode : ErrorCode
	{
		/// <summary>A module was used before the add-in loaded it.</summary>
		[DefaultErrorMessage("The module '{0}' is not initialized.")]
		public static readonly AddInErrorCode ModuleNotInitialized = new AddInErrorCode("AOM.AddIn.001");

		/// <summary>A service lacks the method an add-in calls by name.</summary>
		[DefaultErrorMessage("The service method '{0}' was not found.")]
		public static readonly AddInErrorCode ServiceMethodNotFound = new AddInErrorCode("AOM.AddIn.002");

		private AddInErrorCode(string code)
			: base(code)
		{
		}
	}
}
