// Stands in for DevExpress XtraTab (XtraTabPage).
namespace DevExpress.XtraTab
{
	using System.Windows.Forms;

	/// <summary>A page of a tab control.</summary>
	public class XtraTabPage : TabPage
	{
		/// <summary>Whether the page is offered (kept; the stand-in shows every page it holds).</summary>
		public bool PageVisible { get; set; } = true;
	}
}
