/*
 * Keeps one registry report's stored settings, plus the filters and sort fields set on it, and
 * applies them to its loaded Crystal Reports document. RefreshReport joins the report file's own
 * selection formula with the filters through Formula and sets the result as the document's
 * formula. It then feeds the document the rows SelectRecords takes from the object store, using
 * that same formula as the DataView row filter and the group and sort fields as the sort order.
 * ToRecord and FromRecord map the stored settings to and from a record; filters, sorting, grouping
 * and the document are not part of it.
 */
namespace BrariVan.Business.Reporting
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;

	using CrystalDecisions.CrystalReports.Engine;
	using Stubs.Database;

	/// <summary>
	/// The registry's report configuration, stored as a record of table "ReportConfig".
	/// </summary>
	internal sealed class ReportConfig : IReportConfig
	{
		#region Fields

		internal const string TableName = "ReportConfig";

		/// <summary>
		/// Both start empty, so Formula works before any UpdateFilteredBy or refresh and gives ""
		/// when nothing is set.
		/// </summary>
		private IList<ReportFilterField>[] _filters = new IList<ReportFilterField>[0];
		private ReportSortFieldList _sortFields = new ReportSortFieldList();
		/// <summary>
		/// Remembers which document _fileFilter was read from.
		/// </summary>
		private ReportDocument _fileFilterDocument;
		private string _fileFilter = "";

		#endregion

		internal ReportConfig(ReportType reportType, ReportSource reportSource, string key, string title, string owner)
		{
			ReportType = reportType;
			ReportSource = reportSource;
			ReportKey = key;
			NonLocalizedTitle = title;
			Owner = owner;
		}

		#region Properties

		public string ReportKey { get; private set; }

		public string Title { get { return NonLocalizedTitle; } }

		public string NonLocalizedTitle { get; private set; }

		public string Owner { get; private set; }

		public ReportType ReportType { get; private set; }

		public ReportSource ReportSource { get; private set; }

		public bool IsLocalizable { get; set; }

		public bool SupportsGridFilter { get; set; }

		public bool UsesColumnMapping { get; set; }

		public bool UsesRowLevelSecurity { get; set; }

		public ReportField GroupedBy { get; set; }

		public object ReportDocument { get; set; }

		public bool IsInitialized
		{
			get { return ReportDocument != null; }
		}

		/// <summary>The report file's own filter and the filters, in DataColumn expression syntax.</summary>
		internal string Formula
		{
			get
			{
				string filters = ReportFilterField.ToFormula(_filters);
				// With the file filter "[Active] = true" and one list holding [UserId] = 5, the
				// result is "([Active] = true) AND (([UserId] = 5))"; if either side is empty, the
				// other is returned alone.
				return _fileFilter.Length == 0 ? filters : filters.Length == 0 ? _fileFilter : "(" + _fileFilter + ") AND " + filters;
			}
		}

		#endregion

		#region Methods

		public void UpdateFilteredBy(params IList<ReportFilterField>[] filters)
		{
			// A caller that passes null explicitly gets an empty filter set, which Formula treats
			// as no filters.
			_filters = filters ?? new IList<ReportFilterField>[0];
		}

		public void UpdateSortedBy(ReportSortFieldList sortFields)
		{
			_sortFields = sortFields ?? new ReportSortFieldList();
		}

		public void RefreshReport()
		{
			ReportDocument document = ReportDocument as ReportDocument;
			if (document == null || !document.IsLoaded)
				return;
			// The file's own formula is read only once per document: after a refresh,
			// RecordSelectionFormula holds the combined formula, so reading it again would fold
			// the filters into the file filter on every refresh.
			if (!ReferenceEquals(document, _fileFilterDocument))
			{
				_fileFilterDocument = document;
				_fileFilter = document.RecordSelectionFormula;
			}
			document.RecordSelectionFormula = Formula;
			document.SetDataSource(SelectRecords(document.TableName));
		}

		/// <summary>
		/// The records of <paramref name="table"/> that pass the filters, sorted by the group field
		/// and the sort fields.
		/// </summary>
		internal DataTable SelectRecords(string table)
		{
			DataTable records = ObjectStore.Current.GetDataTable(table);
			List<string> sort = new List<string>();
			// The group column sorts first so grouped rows stay together; group and sort fields
			// naming columns the table lacks are skipped, since an unknown column in a DataView
			// sort throws.
			if (GroupedBy != null && records.Columns.Contains(GroupedBy.Name))
				sort.Add("[" + GroupedBy.Name + "]");
			sort.AddRange(_sortFields.Where(f => records.Columns.Contains(f.Name)).Select(f => f.ToString()));
			DataView view = new DataView(records, Formula, string.Join(", ", sort), DataViewRowState.CurrentRows);
			return view.ToTable(table);
		}

		/// <summary>The title (error messages name the report by it).</summary>
		public override string ToString()
		{
			return Title;
		}

		public object Clone()
		{
			// MemberwiseClone is shallow: the copy shares the filter array and sort list until
			// either side calls UpdateFilteredBy or UpdateSortedBy, and the cleared document
			// leaves the copy uninitialised.
			ReportConfig copy = (ReportConfig)MemberwiseClone();
			copy.ReportDocument = null;
			return copy;
		}

		/// <summary>The configuration as a store record.</summary>
		internal Record ToRecord()
		{
			return new Record
			{
				["Key"] = ReportKey,
				["Title"] = NonLocalizedTitle,
				["Owner"] = Owner,
				["ReportType"] = ReportType.ToString(),
				["ReportSource"] = ReportSource.ToString(),
				["IsLocalizable"] = IsLocalizable,
				["SupportsGridFilter"] = SupportsGridFilter,
				["UsesColumnMapping"] = UsesColumnMapping,
				["UsesRowLevelSecurity"] = UsesRowLevelSecurity
			};
		}

		/// <summary>The configuration a store record holds.</summary>
		internal static ReportConfig FromRecord(Record record)
		{
			// Enum.Parse throws when a stored type or source name is missing or names no member.
			return new ReportConfig(
				(ReportType)Enum.Parse(typeof(ReportType), record.GetValue<string>("ReportType")),
				(ReportSource)Enum.Parse(typeof(ReportSource), record.GetValue<string>("ReportSource")),
				record.GetValue<string>("Key"), record.GetValue<string>("Title"), record.GetValue<string>("Owner"))
			{
				IsLocalizable = record.GetValue<bool>("IsLocalizable"),
				SupportsGridFilter = record.GetValue<bool>("SupportsGridFilter"),
				UsesColumnMapping = record.GetValue<bool>("UsesColumnMapping"),
				UsesRowLevelSecurity = record.GetValue<bool>("UsesRowLevelSecurity")
			};
		}

		#endregion
	}
}
