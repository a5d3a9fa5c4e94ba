// Stands in for DevExpress Utils (ToolTipController).
namespace DevExpress.Utils
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>Gives controls tool tips, through a WinForms ToolTip.</summary>
	public class ToolTipController : Component
	{
		private readonly ToolTip _toolTip = new ToolTip();

		/// <summary>A controller not in a container.</summary>
		public ToolTipController()
		{
		}

		/// <summary>A controller disposed with <paramref name="container"/>.</summary>
		public ToolTipController(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>Sets the tool tip of <paramref name="control"/>; null removes it.</summary>
		public void SetToolTip(Control control, string text)
		{
			_toolTip.SetToolTip(control, text);
		}

		/// <summary>Sets the multi-line tool tip of <paramref name="control"/>; null removes it.</summary>
		public void SetSuperTip(Control control, SuperToolTip superTip)
		{
			_toolTip.SetToolTip(control, superTip == null ? null : superTip.ToString());
		}

		/// <inheritdoc/>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
