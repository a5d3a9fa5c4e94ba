// Stands in for DevExpress XtraTreeList (TreeListOptionsView).
namespace DevExpress.XtraTreeList
{
	/// <summary>What a tree list shows.</summary>
	public class TreeListOptionsView
	{
		/// <summary>Column headers show.</summary>
		public bool ShowColumns { get; set; } = true;

		/// <summary>Horizontal lines show.</summary>
		public bool ShowHorzLines { get; set; } = true;

		/// <summary>Vertical lines show.</summary>
		public bool ShowVertLines { get; set; } = true;

		/// <summary>The indicator column shows.</summary>
		public bool ShowIndicator { get; set; } = true;

		/// <summary>Expand buttons show.</summary>
		public bool ShowButtons { get; set; } = true;
	}
}
