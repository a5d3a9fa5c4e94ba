namespace BrariVan.Core.BOM.Administration
{
	/// <summary>One weekday of the operating schedule.</summary>
	public class OperatingDay : EditableObject
	{
		/// <summary>The weekday.</summary>
		public OperatingDayOfWeek DayOfWeek { get; set; }

		/// <summary>True when the help desk works that day.</summary>
		public bool IsOperatingDay { get; set; }
	}
}
