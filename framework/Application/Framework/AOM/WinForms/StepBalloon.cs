namespace BrariVan.Application.Framework.AOM.WinForms
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The balloon that shows a guided step's header and text next to the control it is about.
	/// </summary>
	public sealed class StepBalloon
	{
		private ToolTip _toolTip;
		private Control _owner;

		/// <summary>Shows <paramref name="text"/> under <paramref name="header"/> at <paramref name="screenPoint"/>, near <paramref name="owner"/>.</summary>
		public void Show(Control owner, string header, string text, Point screenPoint)
		{
			Hide();
			if (_toolTip == null)
			{
				_toolTip = new ToolTip();
				_toolTip.IsBalloon = true;
			}
			_owner = owner;
			_toolTip.ToolTipTitle = header;
			_toolTip.Show(text, owner, owner.PointToClient(screenPoint));
		}

		/// <summary>Hides the balloon.</summary>
		public void Hide()
		{
			if (_owner != null && !_owner.IsDisposed)
			{
				_toolTip.Hide(_owner);
			}
			_owner = null;
		}
	}
}
