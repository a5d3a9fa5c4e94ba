// Stands in for DevExpress XtraCharts (Series).
namespace DevExpress.XtraCharts
{
	/// <summary>A named series of points.</summary>
	public class Series : SeriesBase
	{
		/// <summary>An empty series.</summary>
		public Series()
		{
		}

		/// <summary>An empty series named <paramref name="name"/> drawn by <paramref name="view"/>.</summary>
		public Series(string name, SeriesViewBase view)
		{
			Name = name;
			View = view;
		}

		/// <summary>Name.</summary>
		public string Name { get; set; }

		/// <summary>Text in the legend; the name when not set.</summary>
		public string LegendText { get; set; }

		/// <summary>The points.</summary>
		public SeriesPointCollection Points { get; } = new SeriesPointCollection();

		/// <summary>Whether the series shows.</summary>
		public bool Visible { get; set; } = true;
	}
}
