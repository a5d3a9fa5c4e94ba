// Stands in for DevExpress XtraCharts (SeriesBase).
namespace DevExpress.XtraCharts
{
	using System.ComponentModel;

	/// <summary>What series share: view, label and point options.</summary>
	public class SeriesBase : ISupportInitialize
	{
		/// <summary>How the series is drawn; null draws bars.</summary>
		public SeriesViewBase View { get; set; }

		/// <summary>The point labels.</summary>
		public SeriesLabelBase Label { get; set; }

		/// <summary>What point labels show.</summary>
		public PointOptions PointOptions { get; set; }

		/// <summary>What legend entries show.</summary>
		public PointOptions LegendPointOptions { get; set; }

		/// <summary>Legend and labels share the point options.</summary>
		public bool SynchronizePointOptions { get; set; } = true;

		/// <summary>Designer data (kept only).</summary>
		public string PointOptionsTypeName { get; set; }

		/// <summary>Begins initialisation.</summary>
		public void BeginInit()
		{
		}

		/// <summary>Ends initialisation.</summary>
		public void EndInit()
		{
		}
	}
}
