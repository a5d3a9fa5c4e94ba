// Stands in for DevExpress Utils (FormatInfo).
namespace DevExpress.Utils
{
	using System;

	/// <summary>How a value is turned into display text.</summary>
	public class FormatInfo
	{
		/// <summary>Kind of format.</summary>
		public FormatType FormatType { get; set; }

		/// <summary>The .NET format string.</summary>
		public string FormatString { get; set; } = string.Empty;

		/// <summary>The text of <paramref name="value"/>.</summary>
		public string GetDisplayText(object value)
		{
			if (value == null || value is DBNull)
				return string.Empty;
			IFormattable formattable = value as IFormattable;
			if (formattable != null && !string.IsNullOrEmpty(FormatString))
				return FormatString.Contains("{") ? string.Format(FormatString, value) : formattable.ToString(FormatString, null);
			return value.ToString();
		}
	}
}
