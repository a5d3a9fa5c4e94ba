// Stands in for DevExpress XtraTreeList (TreeListOptionsMenu).
namespace DevExpress.XtraTreeList
{
	/// <summary>Which menus a tree list offers (none are shown).</summary>
	public class TreeListOptionsMenu
	{
		/// <summary>The column header menu.</summary>
		public bool EnableColumnMenu { get; set; } = true;

		/// <summary>The footer menu.</summary>
		public bool EnableFooterMenu { get; set; } = true;
	}
}
