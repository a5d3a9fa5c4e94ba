namespace BrariVan.Business.Reporting
{
	using System;
	using System.Collections.ObjectModel;

	/// <summary>
	/// Report configurations keyed by report key (case-insensitive).
	/// </summary>
	public class ReportConfigCollection : KeyedCollection<string, IReportConfig>
	{
		/// <summary>Creates an empty collection.</summary>
		public ReportConfigCollection() : base(StringComparer.OrdinalIgnoreCase)
		{
		}

		/// <summary>The key of <paramref name="item"/>: its report key.</summary>
		protected override string GetKeyForItem(IReportConfig item)
		{
			return item.ReportKey;
		}
	}
}
