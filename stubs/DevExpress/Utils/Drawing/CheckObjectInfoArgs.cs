// Stands in for DevExpress Utils.Drawing (CheckObjectInfoArgs).
namespace DevExpress.Utils.Drawing
{
	using System.Windows.Forms;

	/// <summary>A check box as painted.</summary>
	public class CheckObjectInfoArgs : ObjectInfoArgs
	{
		/// <summary>Paint state; Disabled paints an inactive box.</summary>
		public ObjectState State { get; set; }

		/// <summary>Check state.</summary>
		public CheckState CheckState { get; set; }
	}
}
