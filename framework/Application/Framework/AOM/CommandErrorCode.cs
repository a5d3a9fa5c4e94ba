namespace BrariVan.Application.Framework.AOM
{
	using BrariVan.Framework.ErrorHandling;

	/// <summary>
	/// Error codes of command execution and validation.
	/// </summary>
	public sealed class CommandErrorCode : ErrorCode
	{
		/// <summary>A command failed.</summary>
		[DefaultErrorMessage("The command '{0}' could not be completed.")]
		public static readonly CommandErrorCode ExecutionFailed = new CommandErrorCode("AOM.Command.001");

		/// <summary>A command property holds an invalid value.</summary>
		[DefaultErrorMessage("Invalid property value: {0}")]
		public static readonly CommandErrorCode InvalidPropertyValue = new CommandErrorCode("AOM.Command.002");

		/// <summary>Only an administrator may run the command.</summary>
		[DefaultErrorMessage("You must be an administrator to perform this operation.")]
		public static readonly CommandErrorCode AdministratorRequired = new CommandErrorCode("AOM.Command.003");

		/// <summary>The technician is not allowed to run the command.</summary>
		[DefaultErrorMessage("You are not authorized to perform this operation ({0}).")]
		public static readonly CommandErrorCode NotAuthorized = new CommandErrorCode("AOM.Command.004");

		/// <summary>The licence does not include what the command needs.</summary>
		[DefaultErrorMessage("Your license does not include this feature ({0}).")]
		public static readonly CommandErrorCode NotLicensed = new CommandErrorCode("AOM.Command.005");

		private CommandErrorCode(string code)
			: base(code)
		{
		}
	}
}
