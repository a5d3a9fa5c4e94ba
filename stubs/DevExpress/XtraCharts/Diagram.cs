// Stands in for DevExpress XtraCharts (Diagram).
namespace DevExpress.XtraCharts
{
	using System.ComponentModel;

	/// <summary>The area series are drawn in.</summary>
	public class Diagram : ISupportInitialize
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
