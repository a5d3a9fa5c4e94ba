// Stands in for DevExpress XtraCharts (SeriesPoint).
namespace DevExpress.XtraCharts
{
	/// <summary>A point of a series: its argument and values.</summary>
	public class SeriesPoint
	{
		/// <summary>A point at <paramref name="argument"/> with <paramref name="values"/>.</summary>
		public SeriesPoint(object argument, object[] values)
		{
			Argument = argument == null ? string.Empty : argument.ToString();
			Values = values ?? new object[0];
		}

		/// <summary>A point with an id.</summary>
		public SeriesPoint(object argument, object[] values, int id) : this(argument, values)
		{
			SeriesPointID = id;
		}

		/// <summary>The argument.</summary>
		public string Argument { get; set; }

		/// <summary>The values.</summary>
		public object[] Values { get; set; }

		/// <summary>The id.</summary>
		public int SeriesPointID { get; set; }

		/// <summary>The first value as a number (0 when none).</summary>
		public double NumericalValue
		{
			get
			{
				double value;
				return Values.Length > 0 && Values[0] != null && double.TryParse(System.Convert.ToString(Values[0], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
			}
		}
	}
}
