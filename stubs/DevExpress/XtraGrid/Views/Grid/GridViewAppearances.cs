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

		/// <summary>The focused row.</summary>
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();

		/// <summary>Selected rows.</summary>
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();

		/// <summary>Column headers.</summary>
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();

		/// <summary>Even rows.</summary>
		public AppearanceObject EvenRow { get; } = new AppearanceObject();

		/// <summary>Odd rows.</summary>
		public AppearanceObject OddRow { get; } = new AppearanceObject();

		/// <summary>The filter panel.</summary>
		public AppearanceObject FilterPanel { get; } = new AppearanceObject();
	}
}
