// Stands in for DevExpress XtraGrid (GridViewAppearances).
namespace DevExpress.XtraGrid.Views.Grid
{
	using DevExpress.Utils;

	/// <summary>The appearances of a grid view's parts.</summary>
	public class GridViewAppearances
	{
		/// <summary>Rows.</summary>
		public AppearanceObject Row { get; } = new AppearanceObject();

		/// <summary>The area below the rows.</summary>
		public AppearanceObject Empty { get; } = new AppearanceObject();
	}
}
