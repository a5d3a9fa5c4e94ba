// Stands in for DevExpress XtraNavBar (XPExplorerBarViewInfoRegistrator).
namespace DevExpress.XtraNavBar.ViewInfo
{
	/// <summary>The Windows XP explorer bar paint style.</summary>
	public class XPExplorerBarViewInfoRegistrator : BaseViewInfoRegistrator
	{
		/// <inheritdoc/>
		public override string ViewName { get { return "XPExplorerBar"; } }
	}
}
