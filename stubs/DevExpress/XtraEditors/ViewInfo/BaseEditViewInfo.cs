// Stands in for DevExpress XtraEditors (BaseEditViewInfo).
namespace DevExpress.XtraEditors.ViewInfo
{
	using DevExpress.XtraEditors.Repository;

	/// <summary>An editor as painted in a cell.</summary>
	public class BaseEditViewInfo
	{
		/// <summary>Painting of <paramref name="item"/>.</summary>
		public BaseEditViewInfo(RepositoryItem item)
		{
			Item = item;
		}

		/// <summary>The editor settings.</summary>
		public RepositoryItem Item { get; private set; }

		/// <summary>The value painted.</summary>
		public object EditValue { get; set; }
	}
}
