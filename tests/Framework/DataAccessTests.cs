/*
 * Drives DBSession against a new object store in a temporary file, the way the add-in does. The
 * tests save related objects and read them back after reopening the file, find objects by a
 * predicate, delete them, and roll back a transaction. Reopening the file with ObjectStore.Open
 * before a read means the checks see what was written to disk, not objects still held in memory.
 */
namespace Tests.Framework
{
	using System;
	using System.IO;
	using System.Linq;

	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using Stubs.Database;
	using Xunit;

	/// <summary>
	/// The database replacement through DBSession as the add-in calls it: persist, read back, find, delete and
	/// rollback, each test on a new store in a temporary file.
	/// </summary>
	[Collection("ObjectStore")]
	public class DataAccessTests : IDisposable
	{
		private readonly string _path = Path.Combine(Path.GetTempPath(), "DataAccessTests-" + Guid.NewGuid().ToString("N") + ".xml");
		private readonly SecurityCredentials _credentials = new SecurityCredentials(1, "admin", "Administrator");

		public DataAccessTests()
		{
			ObjectStore.Open(_path);
		}

		public void Dispose()
		{
			File.Delete(_path);
		}

		[Fact]
		public void PersistedObjectsAreReadBackAfterARestart()
		{
			// Connect returns the session that the using block disposes. Close is still called
			// after the block ends.
			DBSession session = DBSession.OpenNew(_credentials);
			using (session = session.Connect())
			{
				Location location = new Location { Name = "Berlin" };
				session.Save(location);
				// The location is linked through its LocationInfo, fetched by Id, and is read back
				// later as the department's Location.
				Department department = new Department { Name = "Sales", Number = "42", Location = session.Get<LocationInfo>(location.Id) };
				department.Phone.Number = "555-0100";
				session.Save(department);
				// An Id is expected as soon as the object is saved, before SaveChanges is called.
				Assert.True(department.Id > 0);
				session.SaveChanges();
			}
			session.Close();

			ObjectStore.Open(_path);
			session = DBSession.OpenNew(_credentials).Connect();
			Department read = session.FindOne<Department>(d => d.Name == "Sales");
			Assert.Equal("42", read.Number);
			Assert.Equal("555-0100", read.Phone.Number);
			Assert.Equal("Berlin", read.Location.Name);
			Assert.Equal("Sales", session.Get<DepartmentInfo>(read.Id).Name);
			System.Data.DataTable view = session.GetView("DEPT");
			// The DEPT view is expected to have exactly one row, and its DEPT_ID is the
			// department's Id.
			Assert.Equal(read.Id, view.Rows.Cast<System.Data.DataRow>().Single()["DEPT_ID"]);
			session.Close();
		}

		[Fact]
		public void FindAndDelete()
		{
			DBSession session = DBSession.OpenNew(_credentials).Connect();
			session.Save(new Vendor { Name = "Acme" });
			session.Save(new Vendor { Name = "Globex" });
			session.SaveChanges();

			Vendor acme = session.FindOne<Vendor>(v => v.Name == "Acme");
			// FindOne is expected to throw both when nothing matches and when more than one object
			// matches.
			Assert.Throws<ObjectNotFoundException>(() => session.FindOne<Vendor>(v => v.Name == "Initech"));
			Assert.Throws<MultipleObjectsFoundException>(() => session.FindOne<Vendor>(v => v.Name != null));

			session.Delete(acme);
			session.SaveChanges();
			session.Close();

			// This session is never connected, yet Get and Find are expected to work on it.
			session = DBSession.OpenNew(_credentials);
			Assert.Null(session.Get<Vendor>(acme.Id));
			Assert.Equal(new[] { "Globex" }, session.Find<Vendor>().Select(v => v.Name));
			session.Close();
		}

		[Fact]
		public void RolledBackTransactionLeavesTheRecordsAsTheyWere()
		{
			DBSession session = DBSession.OpenNew(_credentials).Connect();
			Network network = new Network { Name = "CORP" };
			session.Save(network);
			session.SaveChanges();

			session.BeginTransaction();
			session.Delete(session.Get<Network>(network.Id));
			session.Save(new Network { Name = "LAB" });
			session.SaveChanges();
			// Inside the transaction, SaveChanges already writes to the current store: CORP is
			// gone and LAB is there.
			Assert.Equal(new[] { "LAB" }, ObjectStore.Current.Select("Network").Select(r => (string)r["Name"]));
			session.RollbackTransaction();
			session.Close();

			// Reopening from the file shows the state from before the transaction, with only CORP.
			ObjectStore.Open(_path);
			session = DBSession.OpenNew(_credentials);
			Assert.Equal(new[] { "CORP" }, session.Find<Network>().Select(n => n.Name));
			session.Close();
		}
	}
}
