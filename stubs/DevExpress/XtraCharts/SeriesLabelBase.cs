// Stands in for DevExpress XtraCharts (SeriesLabelBase).
namespace DevExpress.XtraCharts
{
	using System.ComponentModel;

	/// <summary>The labels of a series' points.</summary>
	public class SeriesLabelBase : ISupportInitialize
	{
		/// <summary>Whether labels show.</summary>
		public bool Visible { get; set; } = true;

		/// <summary>Designer data (kept only).</summary>
		public string HiddenSerializableString { get; set; }

		/// <summary>Value shown.</summary>
		public SeriesLabelValueType ValueType { get; set; }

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
