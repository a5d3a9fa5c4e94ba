namespace BrariVan.Application.Framework.WinForms
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Says where a guided step host wants the step's balloon: the anchor control (null for none),
	/// the point of it, an offset and the beak side.
	/// </summary>
	public class BalloonDescriptor
	{
		private readonly Control _anchorControl;
		private readonly AnchorPosition _anchorPosition;
		private readonly Point _offset;
		private readonly BeakPosition _beakPosition;

		/// <summary>
		/// Creates a descriptor.
		/// </summary>
		public BalloonDescriptor(Control anchorControl, AnchorPosition anchorPosition, Point offset, BeakPosition beakPosition)
		{
			_anchorControl = anchorControl;
			_anchorPosition = anchorPosition;
			_offset = offset;
			_beakPosition = beakPosition;
		}

		/// <summary>Gets the control the balloon points at; null when there is none.</summary>
		public Control AnchorControl
		{
			get { return _anchorControl; }
		}

		/// <summary>Gets the point of the anchor control.</summary>
		public AnchorPosition AnchorPosition
		{
			get { return _anchorPosition; }
		}

		/// <summary>Gets the offset added to the anchor point.</summary>
		public Point Offset
		{
			get { return _offset; }
		}

		/// <summary>Gets the beak side.</summary>
		public BeakPosition BeakPosition
		{
			get { return _beakPosition; }
		}

		/// <summary>
		/// Gets the anchor point in screen coordinates, or null when there is no visible anchor.
		/// </summary>
		public Point? GetScreenPoint()
		{
			if (_anchorControl == null || _anchorControl.IsDisposed || !_anchorControl.IsHandleCreated)
			{
				return null;
			}

			Size size = _anchorControl.Size;
			int x, y;
			switch (_anchorPosition)
			{
				case AnchorPosition.TopLeft: x = 0; y = 0; break;
				case AnchorPosition.TopCenter: x = size.Width / 2; y = 0; break;
				case AnchorPosition.CenterLeft: x = 0; y = size.Height / 2; break;
				case AnchorPosition.CenterUL: x = size.Width / 4; y = size.Height / 4; break;
				case AnchorPosition.MiddleRight: x = size.Width; y = size.Height / 2; break;
				case AnchorPosition.BottomLeft: x = 0; y = size.Height; break;
				case AnchorPosition.BottomCenter: x = size.Width / 2; y = size.Height; break;
				case AnchorPosition.End: x = size.Width; y = size.Height; break;
				default: x = size.Width / 2; y = size.Height / 2; break;
			}

			Point point = _anchorControl.PointToScreen(new Point(x, y));
			point.Offset(_offset);
			return point;
		}
	}
}
