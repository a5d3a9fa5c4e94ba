namespace BrariVan.Core.BOM.Administration
{
	using System.Linq;

	/// <summary>The weekdays of the operating schedule, one per day.</summary>
	public class OperatingDayCollection : BOMCollection<OperatingDay>
	{
		/// <summary>The entry of <paramref name="dayOfWeek"/>; added (not working) when missing.</summary>
		public OperatingDay this[OperatingDayOfWeek dayOfWeek]
		{
			get
			{
				OperatingDay day = this.FirstOrDefault(d => d.DayOfWeek == dayOfWeek);
				if (day == null)
					Add(day = new OperatingDay { DayOfWeek = dayOfWeek });
				return day;
			}
		}
	}
}
