namespace BrariVan.Business.Reporting
{
	using BrariVan.Core.Security;

	/// <summary>
	/// The securable operations of reporting.
	/// </summary>
	public class ReportingSecurableOperations : ComponentSecurableOperations
	{
		/// <summary>The security domain of the reporting operations.</summary>
		public const string SecurityDomain = "BrariVan.Business.Reporting";

		/// <summary>Browsing, previewing and printing reports.</summary>
		public static readonly SecurableOperation ViewReport = CreateOperation(SecurityDomain, "ViewReport", "View Reports", SecurableOperationPermission.ReadOnly);

		private static readonly ReportingSecurableOperations _instance = new ReportingSecurableOperations();

		/// <summary>Creates the set with its operations.</summary>
		protected ReportingSecurableOperations()
		{
			AddOperation(ViewReport);
		}

		/// <summary>The one set of reporting operations.</summary>
		public static ReportingSecurableOperations Instance
		{
			get { return _instance; }
		}
	}
}
