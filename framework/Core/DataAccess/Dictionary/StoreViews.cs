namespace BrariVan.Core.DataAccess.Dictionary
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using Stubs.Database;

	/// <summary>
	/// The data dictionary of the grids: which store table stands behind each database view or table name the
	/// grids list (e.g. "TIUSER", "vStaff$Session"), the name of its key column, and extra columns named as the
	/// product's tables name them. Names not registered list the store table of that name, key "Id".
	/// </summary>
	public static class StoreViews
	{
		private sealed class View
		{
			public string Table;
			public string KeyColumn;
			public string[] Columns;
		}

		private static readonly Dictionary<string, View> _views = new Dictionary<string, View>(StringComparer.OrdinalIgnoreCase);

		static StoreViews()
		{
			Register("vStaff$Session", "Technician", "ID", "NAME=Name", "LOGIN=Login", "EMAIL=Email.Address", "LICENSE_TYPE_ID=LicenseTypeId");
			Register("STAF", "Technician", "ID", "NAME=Name", "LOGIN=Login", "EMAIL=Email.Address", "LICENSE_TYPE_ID=LicenseTypeId");
			Register("TIUSER", "User", "USERID", "LOGIN=SelfService.AuthorizationInfo.Internal.UserName", "FULLNAME=FullName", "EMAIL=Email.Address", "PHONE=Phone.Number", "EMPLOYEE_ID=EmployeeId", "IMAGEPATH=ImagePath");
			Register("DEPT", "Department", "DEPT_ID", "NAME=Name", "DEPT_NUM=Number", "DEPT_HEAD=DepartmentHead");
			Register("LOCATION", "Location", "ID", "NAME=Name");
			Register("POLICY", "Policy", "POLICYID", "NAME=Name", "DESCRIPTION=Description", "ISPUBLIC=IsPublic");
			Register("VENDOR", "Vendor", "ID", "NAME=Name");
			Register("NETWORK", "Network", "ID", "NAME=Name");
			for (int i = 1; i <= 8; i++)
				Register("USERLOOKUP" + i, "UserLookup" + i, "ID", "VALUE=Value");
			Register("vSystemLog", "vSystemLog", "SystemLogId");
			Register("vHealthItem", "vHealthItem", "HealthItemId");
			Register("vReportSchedules", "ReportSchedule", "Id", "ReportKey=ReportKey", "ReportTitle=ReportTitle", "Frequency=Recurrence.Frequency",
				"StartDate=StartDate", "StartTime=Recurrence.StartTime", "EndTime=Recurrence.EndTime");
		}

		/// <summary>
		/// Lists the store table <paramref name="table"/> under <paramref name="viewName"/>, with its ids in
		/// <paramref name="keyColumn"/> and the extra columns <paramref name="columns"/> ("COLUMN=Field"; a bool field gives 0/1).
		/// </summary>
		public static void Register(string viewName, string table, string keyColumn, params string[] columns)
		{
			lock (_views)
				_views[viewName] = new View { Table = table, KeyColumn = keyColumn, Columns = columns };
		}

		/// <summary>The store table behind <paramref name="viewName"/>.</summary>
		public static string GetTable(string viewName)
		{
			return Find(viewName).Table;
		}

		/// <summary>The key column of <paramref name="viewName"/>.</summary>
		public static string GetKeyColumn(string viewName)
		{
			return Find(viewName).KeyColumn;
		}

		/// <summary>
		/// The rows of <paramref name="viewName"/>: the key column and the view's columns; a view registered without
		/// columns has a column per record field.
		/// </summary>
		public static DataTable GetView(ObjectStore store, string viewName)
		{
			View view = Find(viewName);
			DataTable table = store.GetDataTable(view.Table);
			table.TableName = viewName;
			table.PrimaryKey = null;
			DataColumn id = table.Columns["Id"];
			DataColumn key = table.Columns[view.KeyColumn];
			if (key != null && key != id)
				table.Columns.Remove(id);
			else
				id.ColumnName = view.KeyColumn;
			List<string> names = new List<string> { view.KeyColumn };
			foreach (string column in view.Columns)
			{
				string[] parts = column.Split('=');
				names.Add(parts[0]);
				DataColumn source = table.Columns[parts[1]];
				// a record field named as the column in other letters (Name for NAME) gives way to it
				if (source != null && string.Equals(source.ColumnName, parts[0], StringComparison.OrdinalIgnoreCase))
					source.ColumnName = "." + source.ColumnName;
				if (table.Columns.Contains(parts[0]))
					continue;
				bool flag = source != null && source.DataType == typeof(bool);
				DataColumn target = table.Columns.Add(parts[0], source == null ? typeof(string) : flag ? typeof(int) : source.DataType);
				if (source != null)
					foreach (DataRow row in table.Rows)
						row[target] = flag && row[source] != DBNull.Value ? ((bool)row[source] ? 1 : 0) : row[source];
			}
			// a view lists its own columns, not every field of its records (a user's password among them)
			if (view.Columns.Length > 0)
			{
				foreach (DataColumn column in table.Columns.Cast<DataColumn>().Where(c => !names.Contains(c.ColumnName)).ToList())
					table.Columns.Remove(column);
				for (int i = 0; i < names.Count; i++)
					table.Columns[names[i]].SetOrdinal(i);
			}
			table.PrimaryKey = new[] { table.Columns[view.KeyColumn] };
			table.AcceptChanges();
			return table;
		}

		private static View Find(string viewName)
		{
			lock (_views)
			{
				View view;
				return _views.TryGetValue(viewName, out view) ? view : new View { Table = viewName, KeyColumn = "Id", Columns = new string[0] };
			}
		}
	}
}
