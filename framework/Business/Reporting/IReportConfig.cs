namespace BrariVan.Business.Reporting
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A report of the reports registry: what it is, who owns it, how it is filtered, sorted and
	/// grouped, and its report document once initialised.
	/// </summary>
	public interface IReportConfig : ICloneable
	{
		/// <summary>The report's key (its file name, e.g. "AD_Technicians.rpt").</summary>
		string ReportKey { get; }

		/// <summary>The title shown (localised when <see cref="IsLocalizable"/>).</summary>
		string Title { get; }

		/// <summary>The title as stored.</summary>
		string NonLocalizedTitle { get; }

		/// <summary>The name of the module the report belongs to.</summary>
		string Owner { get; }

		/// <summary>The kind of report.</summary>
		ReportType ReportType { get; }

		/// <summary>Where the report file comes from.</summary>
		ReportSource ReportSource { get; }

		/// <summary>Whether the title is a localisable text.</summary>
		bool IsLocalizable { get; set; }

		/// <summary>Whether a grid's filter can be applied to the report.</summary>
		bool SupportsGridFilter { get; set; }

		/// <summary>Whether grid column names are mapped to report column names.</summary>
		bool UsesColumnMapping { get; set; }

		/// <summary>Whether the records are limited by the technician's data permissions.</summary>
		bool UsesRowLevelSecurity { get; set; }

		/// <summary>The field the records are grouped by, or null.</summary>
		ReportField GroupedBy { get; set; }

		/// <summary>The report document (a Crystal Reports ReportDocument) once initialised.</summary>
		object ReportDocument { get; set; }

		/// <summary>True once the report document has been initialised.</summary>
		bool IsInitialized { get; }

		/// <summary>Replaces the report's filters (one list per filter; the filters are joined with And).</summary>
		void UpdateFilteredBy(params IList<ReportFilterField>[] filters);

		/// <summary>Replaces the report's sort fields.</summary>
		void UpdateSortedBy(ReportSortFieldList sortFields);

		/// <summary>Selects the records again with the current filters and sorting.</summary>
		void RefreshReport();
	}
}
