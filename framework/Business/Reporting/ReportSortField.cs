namespace BrariVan.Business.Reporting
{
	/// <summary>
	/// A column a report's records are sorted by.
	/// </summary>
	public class ReportSortField : ReportField
	{
		/// <summary>Sort direction.</summary>
		public enum SortFieldDirection
		{
			/// <summary>Smallest first.</summary>
			Ascending,
			/// <summary>Largest first.</summary>
			Descending
		}

		/// <summary>Sorts by <paramref name="name"/> in <paramref name="direction"/>.</summary>
		public ReportSortField(string name, SortFieldDirection direction) : base(name)
		{
			Direction = direction;
		}

		/// <summary>The sort direction.</summary>
		public SortFieldDirection Direction { get; private set; }

		/// <summary>The sort as a <see cref="System.Data.DataView"/> sort clause.</summary>
		public override string ToString()
		{
			return "[" + Name + "]" + (Direction == SortFieldDirection.Descending ? " DESC" : " ASC");
		}
	}
}
