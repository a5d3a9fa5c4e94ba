// Stands in for DevExpress XtraNavBar (ExplorerBarViewInfoRegistrator).
namespace DevExpress.XtraNavBar.ViewInfo
{
	/// <summary>The explorer bar paint style.</summary>
	public class ExplorerBarViewInfoRegistrator : BaseViewInfoRegistrator
	{
		/// <inheritdoc/>
		public override string ViewName { get { return "ExplorerBar"; } }
	}
}
