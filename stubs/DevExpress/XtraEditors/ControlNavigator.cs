// Stands in for DevExpress XtraEditors (ControlNavigator).
namespace DevExpress.XtraEditors
{
	using System.Windows.Forms;

	/// <summary>A record navigator bar (the stand-in grid never shows it).</summary>
	public class ControlNavigator : Control
	{
		/// <summary>A hidden navigator.</summary>
		public ControlNavigator()
		{
			Visible = false;
		}
	}
}
