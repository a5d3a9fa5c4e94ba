// Stands in for DevExpress XtraNavBar (BaseViewInfoRegistrator).
namespace DevExpress.XtraNavBar.ViewInfo
{
	/// <summary>A paint style of a navigation bar (the stand-in paints all styles alike).</summary>
	public class BaseViewInfoRegistrator
	{
		/// <summary>Name of the style.</summary>
		public virtual string ViewName { get { return "Base"; } }
	}
}
