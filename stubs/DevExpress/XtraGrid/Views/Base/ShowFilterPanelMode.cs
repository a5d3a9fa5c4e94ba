// Stands in for DevExpress XtraGrid (ShowFilterPanelMode).
namespace DevExpress.XtraGrid.Views.Base
{
	/// <summary>When the filter panel shows.</summary>
	public enum ShowFilterPanelMode
	{
		/// <summary>When a filter is set.</summary>
		Default,
		/// <summary>Always.</summary>
		ShowAlways,
		/// <summary>Never.</summary>
		Never
	}
}
