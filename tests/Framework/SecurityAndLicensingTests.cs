/*
 * Adds a security role for a technician, then asks Security, under that technician's credentials,
 * what he may do. The role allows only the operation to view reports. Deleting reports is absent
 * from its permissions, so it is expected to be refused, and the technician is not an
 * administrator.
 */
namespace Tests.Framework
{
	using System;
	using System.IO;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.Licensing;
	using BrariVan.Core.Security;
	using Stubs.Database;
	using Xunit;

	/// <summary>Security answers from the technician's role; the licence is the demo licence.</summary>
	[Collection("ObjectStore")]
	public class SecurityAndLicensingTests : IDisposable
	{
		private readonly string _path = Path.Combine(Path.GetTempPath(), "SecurityTests-" + Guid.NewGuid().ToString("N") + ".xml");

		public SecurityAndLicensingTests()
		{
			ObjectStore.Open(_path);
		}

		public void Dispose()
		{
			File.Delete(_path);
		}

		[Fact]
		public void ARolesPermissionsDecideIsAuthorizedForExecution()
		{
			SecurableOperation viewReports = ComponentSecurableOperations.CreateOperation("Tests", "ViewReports", "View reports");
			SecurableOperation deleteReports = ComponentSecurableOperations.CreateOperation("Tests", "DeleteReports", "Delete reports");
			SecurableOperationPermissionDictionary permissions = new SecurableOperationPermissionDictionary();
			permissions[viewReports] = SecurableOperationPermission.Allow;
			Technician technician = new Technician { Name = "Ann Lee", Login = "ann" };
			TechnicianCollection technicians = new TechnicianCollection();
			technicians.Add(technician);
			// The credentials below use technician.Id, so the test relies on AddRole giving the
			// role's technicians their Ids.
			SecurityRole role = new SecurityRole("Report readers", string.Empty, true, technicians, permissions, new SecurableDataPermissionDictionary());

			DBSession session = DBSession.OpenNew(null);
			using (session.Connect())
			using (Security security = SecurityFactory.GetInstance())
				security.AddRole(session, null, role);
			session.Close();

			// A new Security instance reads the technician's rights from the role that was just
			// stored.
			using (Security security = SecurityFactory.GetInstance(new SecurityCredentials(technician.Id, "ann", "Ann Lee")))
			{
				Assert.True(role.Id > 0);
				Assert.True(security.IsAuthorizedForExecution(viewReports));
				Assert.False(security.IsAuthorizedForExecution(deleteReports));
				Assert.False(security.IsAdministrator());
			}
		}
	}
}
