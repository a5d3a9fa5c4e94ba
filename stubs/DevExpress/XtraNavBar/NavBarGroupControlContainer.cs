// Stands in for DevExpress XtraNavBar (NavBarGroupControlContainer).
namespace DevExpress.XtraNavBar
{
	using System.Windows.Forms;

	/// <summary>A panel a group may show instead of links.</summary>
	public class NavBarGroupControlContainer : Panel
	{
	}
}
