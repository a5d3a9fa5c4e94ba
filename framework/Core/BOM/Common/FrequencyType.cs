namespace BrariVan.Core.BOM.Common
{
	/// <summary>The unit of the period of a recurring task.</summary>
	public enum FrequencyType
	{
		/// <summary>Every N hours.</summary>
		Hourly = 0,

		/// <summary>Every N days.</summary>
		Daily = 1,

		/// <summary>Every N weeks.</summary>
		Weekly = 2,

		/// <summary>Every month, on a day of the month.</summary>
		Monthly = 3
	}
}
