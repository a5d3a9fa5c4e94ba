namespace BrariVan.Business.Reporting
{
	using System;

	/// <summary>
	/// A report document could not be initialised (its file is missing or unreadable).
	/// </summary>
	[Serializable]
	public class ReportInitializationException : Exception
	{
		/// <summary>Creates the exception for the report <paramref name="reportKey"/>.</summary>
		public ReportInitializationException(string reportKey, Exception innerException)
			: base(string.Format("The report {0} could not be initialized.", reportKey), innerException)
		{
		}
	}
}
