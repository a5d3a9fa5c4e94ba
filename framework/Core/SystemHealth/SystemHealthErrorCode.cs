namespace BrariVan.Core.SystemHealth
{
	using BrariVan.Framework.ErrorHandling;

	/// <summary>
	/// The error codes of the system health monitoring.
	/// </summary>
	public class SystemHealthErrorCode : ErrorCode
	{
		/// <summary>The support article of a health item could not be read.</summary>
		[DefaultErrorMessage("The support article of the health item '{0}' could not be retrieved.")]
		public static readonly SystemHealthErrorCode GetHealthItemSupportArticleUrlError = new SystemHealthErrorCode("Core.SystemHealth.001");

		/// <summary>A health item could not be enabled or disabled.</summary>
		[DefaultErrorMessage("The health item '{0}' could not be enabled or disabled.")]
		public static readonly SystemHealthErrorCode EnableHealthItemError = new SystemHealthErrorCode("Core.SystemHealth.002");

		/// <summary>Creates an error code.</summary>
		protected SystemHealthErrorCode(string code) : base(code) { }
	}
}
