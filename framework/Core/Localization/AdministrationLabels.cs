namespace BrariVan.Core.Localization
{
	/// <summary>Metadata ids of the administration labels.</summary>
	public enum AdministrationLabels
	{
		/// <summary>"Employee Name".</summary>
		EmployeeName = 90001,
		/// <summary>"Employee ID".</summary>
		EmployeeID = 90002
	}
}
