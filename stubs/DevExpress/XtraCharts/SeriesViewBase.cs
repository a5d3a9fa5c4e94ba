// Stands in for DevExpress XtraCharts (SeriesViewBase).
namespace DevExpress.XtraCharts
{
	using System.ComponentModel;

	/// <summary>How a series is drawn.</summary>
	public class SeriesViewBase : ISupportInitialize
	{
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
