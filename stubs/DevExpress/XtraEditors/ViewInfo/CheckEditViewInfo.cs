// Stands in for DevExpress XtraEditors (CheckEditViewInfo).
namespace DevExpress.XtraEditors.ViewInfo
{
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraEditors.Repository;

	/// <summary>A check editor as painted in a cell; CheckInfo.State Disabled paints it inactive.</summary>
	public class CheckEditViewInfo : BaseEditViewInfo
	{
		/// <summary>Painting of <paramref name="item"/>.</summary>
		public CheckEditViewInfo(RepositoryItem item) : base(item)
		{
		}

		/// <summary>The box.</summary>
		public CheckObjectInfoArgs CheckInfo { get; } = new CheckObjectInfoArgs();
	}
}
