namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The weekdays, numbered as <see cref="System.DayOfWeek"/>.</summary>
	public enum OperatingDayOfWeek
	{
		/// <summary>Sunday.</summary>
		Sunday = 0,
		/// <summary>Monday.</summary>
		Monday,
		/// <summary>Tuesday.</summary>
		Tuesday,
		/// <summary>Wednesday.</summary>
		Wednesday,
		/// <summary>Thursday.</summary>
		Thursday,
		/// <summary>Friday.</summary>
		Friday,
		/// <summary>Saturday.</summary>
		Saturday
	}
}
