// Stands in for DevExpress XtraTreeList (TreeListOptionsSelection).
namespace DevExpress.XtraTreeList
{
	/// <summary>How nodes are selected.</summary>
	public class TreeListOptionsSelection
	{
		/// <summary>The focused cell is painted as focused.</summary>
		public bool EnableAppearanceFocusedCell { get; set; } = true;

		/// <summary>The focused node is painted as focused.</summary>
		public bool EnableAppearanceFocusedRow { get; set; } = true;

		/// <summary>Several nodes may be selected.</summary>
		public bool MultiSelect { get; set; }
	}
}
