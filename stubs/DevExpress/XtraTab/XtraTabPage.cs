// Stands in for DevExpress XtraTab (XtraTabPage).
namespace DevExpress.XtraTab
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>A page of a tab control.</summary>
	public class XtraTabPage : TabPage
	{
		/// <summary>Whether the page's header shows.</summary>
		public bool PageVisible { get; set; } = true;

		/// <summary>Whether the page can be selected.</summary>
		public bool PageEnabled { get; set; } = true;

		/// <summary>The header image.</summary>
		public Image Image { get; set; }
	}
}
