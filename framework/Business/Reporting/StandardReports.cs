namespace BrariVan.Business.Reporting
{
	using System.Xml;

	/// <summary>
	/// The reports a new registry starts with: a plain few per module of the Administration add-in,
	/// written as report files in the format the report renderer reads.
	/// </summary>
	internal static class StandardReports
	{
		private const string AdministrationModule = "BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationModule";

		/// <summary>Key, title, owner module, table, parameter (or null) of each standard report.</summary>
		internal static readonly string[][] Definitions =
		{
			new[] { "AD_Technicians.rpt", "Technicians", AdministrationModule, "Technician", null },
			new[] { "AD_Users.rpt", "Users", AdministrationModule, "User", null },
			new[] { "AD_Departments.rpt", "Departments", AdministrationModule, "Department", null },
			new[] { "AD_Locations.rpt", "Locations", AdministrationModule, "Location", null },
			new[] { "AD_Vendors.rpt", "Vendors", AdministrationModule, "Vendor", null },
			new[] { "AD_UsersByDepartment.rpt", "Users by Department", AdministrationModule, "User", "DepartmentId" }
		};

		/// <summary>The report file of a definition: title, table, every column, the parameter if any.</summary>
		internal static byte[] CreateReportFile(string[] definition)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("report");
			root.SetAttribute("title", definition[1]);
			root.SetAttribute("table", definition[3]);
			doc.AppendChild(root);
			if (definition[4] != null)
			{
				XmlElement parameter = doc.CreateElement("parameter");
				parameter.SetAttribute("name", definition[4]);
				parameter.SetAttribute("prompt", definition[4]);
				root.AppendChild(parameter);
			}
			return System.Text.Encoding.UTF8.GetBytes(doc.OuterXml);
		}
	}
}
