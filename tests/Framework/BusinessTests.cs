/*
 * Runs the administration and reporting services against a new object store in a uniquely named
 * temporary XML file. Each test gets its own store, an Administration instance for the
 * administrator's credentials, and removes the file in Dispose. The tests check duplicate-name
 * lookups, the licence counts under the demo licence, batch licence changes, deletion through
 * reflection, and reports run against the store. The "ObjectStore" collection keeps these classes
 * from running in parallel, because ObjectStore.Open changes the store shared through
 * ObjectStore.Current.
 */
namespace Tests.Framework
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Reflection;

	using BrariVan.Business.Administration;
	using BrariVan.Business.Reporting;
	using BrariVan.Core.BOM;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using Stubs.Database;
	using Xunit;

	/// <summary>
	/// The business services as the add-in calls them, each test on a new store in a temporary file.
	/// </summary>
	[Collection("ObjectStore")]
	public class BusinessTests : IDisposable
	{
		private readonly string _path = Path.Combine(Path.GetTempPath(), "BusinessTests-" + Guid.NewGuid().ToString("N") + ".xml");
		private readonly SecurityCredentials _credentials = new SecurityCredentials(1, "admin", "Administrator");
		private readonly Administration _service;

		public BusinessTests()
		{
			ObjectStore.Open(_path);
			_service = AdministrationFactory.GetInstance(_credentials);
		}

		public void Dispose()
		{
			_service.Dispose();
			File.Delete(_path);
		}

		/// <summary>
		/// Each call opens and closes its own session. The entity is returned so that the test can
		/// use the Id it was given.
		/// </summary>
		private T Save<T>(T entity) where T : class
		{
			DBSession session = DBSession.OpenNew(_credentials).Connect();
			session.Save(entity);
			session.Close();
			return entity;
		}

		[Fact]
		public void DuplicateNamesAreFoundExceptForTheRecordItself()
		{
			Department sales = Save(new Department { Name = "Sales" });
			Save(new Location { Name = "Berlin" });
			Technician tech = Save(new Technician { Name = "Ann Lee", Login = "ann" });

			// The comparison is expected to ignore surrounding spaces and letter case. Passing the
			// record's own Id, as on the next line, leaves that record out.
			Assert.True(_service.IsDuplicateDepartment(" sales ", 0));
			Assert.False(_service.IsDuplicateDepartment("Sales", sales.Id));
			Assert.False(_service.IsDuplicateDepartment("Support", 0));
			Assert.True(_service.IsDuplicateLocation("BERLIN", 0));
			Assert.True(_service.IsDuplicateTechnicianLogin("Ann", 0));
			Assert.False(_service.IsDuplicateTechnicianLogin("ann", tech.Id));
			Assert.True(_service.IsDuplicateTechnicianName("ann lee", 0));
		}

		[Fact]
		public void DemoLicenceGrantsNoLicenceAndCountsAllocations()
		{
			DBSession session = DBSession.OpenNew(_credentials).Connect();
			// Reuses the Named licence type if the store already has one; otherwise it creates
			// one.
			LicenseTypeInfo named = session.Find<LicenseTypeInfo>(l => l.Value == LicenseTypeValue.Named).FirstOrDefault() ?? new LicenseTypeInfo { Value = LicenseTypeValue.Named, Name = "Named" };
			Technician holder = new Technician { Name = "Holder", Login = "holder", LicenseType = named };
			session.Save(named);
			session.Save(holder);
			session.SaveChanges();

			// The demo licence grants no Named licences, so none are available even though two are
			// allocated.
			Assert.Equal(0, _service.GetTotalLicenseCount(LicenseTypeValue.Named));
			Assert.Equal(2, _service.GetAllocatedLicenseCount(LicenseTypeValue.Named)); // the administrator's and the holder's
			Assert.Equal(0, _service.GetAvailableLicenseCount(LicenseTypeValue.Named));
			Assert.Equal(0, _service.GetAvailableLicenseCount(LicenseTypeValue.SelfService));

			Technician other = new Technician { Name = "Other", Login = "other" };
			// The holder already has a Named licence, so it counts as available for him. Other has
			// none, and persisting him with one is expected to throw.
			Assert.True(_service.IsTechnicianLicenseAvailable(session, holder, LicenseTypeValue.Named));
			Assert.False(_service.IsTechnicianLicenseAvailable(session, other, LicenseTypeValue.Named));
			Assert.False(_service.IsTechnicianLicenseAvailable(session, other, LicenseTypeValue.Concurrent));
			Assert.Throws<LicenseUnavailableException>(() => _service.PersistTechnician(session, other, LicenseTypeValue.Named));
			session.Close();
		}

		[Fact]
		public void LicenceBatchReportsWhoCouldNotBeChanged()
		{
			Technician tech = Save(new Technician { Name = "Bob", Login = "bob" });
			User user = Save(new User { FullName = "Carl User", Login = "carl" });
			// The same collections are passed by ref to both batch calls, so notEnough gathers the
			// technician from the first call and then the user from the second, in that order.
			IdCollection notEnough = new IdCollection(), failed = new IdCollection(), locked = new IdCollection();

			DBSession session = DBSession.OpenNew(_credentials).Connect();
			// 9999 is an Id with no record, and it is expected to land in failed rather than
			// notEnough.
			_service.ChangeTechnicianLicenseTypeInBatch(session, new IdCollection(new[] { tech.Id, 9999 }), LicenseTypeValue.Named, ref notEnough, ref failed);
			_service.ChangeUserSelfServiceLicenseInBatch(session, new IdCollection(new[] { user.Id }), true, false, ref notEnough, ref locked, ref failed);
			session.Close();

			Assert.Equal(new[] { tech.Id, user.Id }, notEnough.ToArray());
			Assert.Equal(new[] { 9999 }, failed.ToArray());
			Assert.Empty(locked);
		}

		[Fact]
		public void DeletedRecordIsGone()
		{
			Location location = Save(new Location { Name = "Paris" });

			// As DeleteBaseDataCommand does: the get method is found by (DBSession, object), the delete method by name.
			DBSession session = DBSession.OpenNew(_credentials).Connect();
			// The Id is passed boxed, which matches the overload that takes object.
			MethodInfo get = typeof(Administration).GetMethod("GetLocation", new[] { typeof(DBSession), typeof(object) });
			object entity = get.Invoke(_service, new object[] { session, location.Id });
			typeof(Administration).GetMethod("DeleteLocation").Invoke(_service, new[] { session, entity });
			session.SaveChanges();
			session.Close();

			// Uses a new session so the check reads what was saved, then also checks that the
			// deleted name no longer counts as a duplicate.
			session = DBSession.OpenNew(_credentials).Connect();
			Assert.Null(_service.GetLocation(session, location.Id));
			Assert.False(_service.IsDuplicateLocation("Paris", 0));
			session.Close();
		}

		[Fact]
		public void ReportsRegistryStartsWithReportsThatRunOnTheStore()
		{
			Save(new Department { Name = "Sales" });
			using (Reporting reporting = ReportingFactory.GetInstance(_credentials))
			using (ReportsRegistry registry = reporting.CreateReportsRegistry())
			{
				Assert.True(registry.Count > 0);
				// Reports are looked up by their file name.
				IReportConfig departments = registry["AD_Departments.rpt"];
				Assert.Equal(ReportType.Standard, departments.ReportType);
				Assert.Equal(0, reporting.GetReportParameterCount(departments, true));
				Assert.Equal(1, reporting.GetReportParameterCount(registry["AD_UsersByDepartment.rpt"], true));

				reporting.InitializeReportDocument(departments, _credentials.Token);
				CrystalDecisions.CrystalReports.Engine.ReportDocument document = (CrystalDecisions.CrystalReports.Engine.ReportDocument)departments.ReportDocument;
				// Exactly one department was saved, so the report is expected to have one row.
				Assert.Equal(1, document.GetRecords().Rows.Count);

				departments.UpdateFilteredBy(new ReportFilterFieldList { new ReportFilterField("Name", typeof(string), ReportFilterField.FilterOperator.Equals, "Other") });
				// The test keeps the same document object, so RefreshReport is expected to apply
				// the filter to it in place and leave no rows.
				departments.RefreshReport();
				Assert.Equal(0, document.GetRecords().Rows.Count);
			}
		}
	}
}
