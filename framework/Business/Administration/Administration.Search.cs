namespace BrariVan.Business.Administration
{
	using System;
	using System.Data;
	using System.Linq;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Core.BOM;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.Search;
	using BrariVan.Core.Security;

	/// <summary>
	/// The administration service: searches. Each search runs in the background on the rows of a
	/// grid view (those whose text columns hold every word of the search text); the results come
	/// back as a <see cref="DataSet"/> holding that table.
	/// </summary>
	public partial class Administration
	{
		private const string DepartmentView = "dept";
		private const string LocationView = "location";
		private const string UserView = "tiuser";
		private const string TechnicianView = "STAF";
		private const string TechnicianNameColumn = "NAME";

		#region Searches

		/// <summary>A search of the departments for <paramref name="searchText"/>.</summary>
		public SearchHandler SearchDepartments(DBSession session, string searchText)
		{
			return CreateSearch(session, DepartmentView, searchText);
		}

		/// <summary>A search of the locations for <paramref name="searchText"/>.</summary>
		public SearchHandler SearchLocations(DBSession session, string searchText)
		{
			return CreateSearch(session, LocationView, searchText);
		}

		/// <summary>A search of the users for <paramref name="searchText"/>.</summary>
		public SearchHandler SearchUsers(DBSession session, string searchText)
		{
			return CreateSearch(session, UserView, searchText);
		}

		/// <summary>A search of the technicians for <paramref name="searchText"/>.</summary>
		public SearchHandler SearchTechnicians(DBSession session, string searchText)
		{
			return CreateSearch(session, TechnicianView, searchText);
		}

		#endregion

		#region Results

		/// <summary>The departments a completed search found.</summary>
		public DataSet GetDepartmentSearchResults(DBSession session, SearchHandler searchHandler)
		{
			return ToDataSet(GetResult(searchHandler));
		}

		/// <summary>The locations a completed search found.</summary>
		public DataSet GetLocationSearchResults(DBSession session, SearchHandler searchHandler)
		{
			return ToDataSet(GetResult(searchHandler));
		}

		/// <summary>The users a completed search found, without those in <paramref name="idsToRemove"/>.</summary>
		public DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection idsToRemove)
		{
			DataTable table = GetResult(searchHandler);
			if (table.Columns.Count == 0 || idsToRemove == null || idsToRemove.Count == 0)
				return ToDataSet(table);
			DataColumn key = table.PrimaryKey.FirstOrDefault() ?? table.Columns[0];
			foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => !(r[key] is DBNull) && idsToRemove.Contains(System.Convert.ToInt32(r[key]))).ToList())
				table.Rows.Remove(row);
			return ToDataSet(table);
		}

		/// <summary>Every technician a completed search found.</summary>
		public DataSet GetTechnicianSearchResults(SearchHandler searchHandler)
		{
			return ToDataSet(GetResult(searchHandler));
		}

		/// <summary>The technicians a completed search found that <paramref name="credentials"/> may see (data permission on the name).</summary>
		public DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SearchHandler searchHandler)
		{
			DataTable table = GetResult(searchHandler);
			if (table.Columns.Contains(TechnicianNameColumn))
				using (Security security = SecurityFactory.GetInstance(credentials))
					foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
						if (security.GetDataPermission(new SecurableData(SecureDataField.Name, System.Convert.ToString(row[TechnicianNameColumn]), SecurableDataPermission.ReadOnly)) == SecurableDataPermission.None)
							table.Rows.Remove(row);
			return ToDataSet(table);
		}

		#endregion

		private static SearchHandler CreateSearch(DBSession session, string viewName, string searchText)
		{
			return new SearchHandler(() =>
			{
				DataTable view = session.GetView(viewName);
				string[] textColumns = view.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(string)).Select(c => c.ColumnName).ToArray();
				DataTable found = SearchHelper.Filter(view, searchText, textColumns);
				found.TableName = viewName;
				return found;
			});
		}

		private static DataTable GetResult(SearchHandler searchHandler)
		{
			if (searchHandler.Error != null)
				throw new InvalidOperationException("The search failed.", searchHandler.Error);
			return (DataTable)searchHandler.Result ?? new DataTable();
		}

		private static DataSet ToDataSet(DataTable table)
		{
			// result rows are grid rows (BrariVanDataRow), as the Get…FromDataRow commands read them
			BrariVan.Application.Framework.WinForms.BrariVanDataTable rows = new BrariVan.Application.Framework.WinForms.BrariVanDataTable();
			rows.TableName = table.TableName;
			rows.Merge(table);
			DataSet results = new DataSet();
			results.Tables.Add(rows);
			return results;
		}
	}
}
