namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Drawing;

	/// <summary>
	/// Lets a host place the current step's balloon itself: set <see cref="AnchorPoint"/> (screen
	/// coordinates) and <see cref="Handled"/>.
	/// </summary>
	public class CustomBalloonLocationEventArgs : EventArgs
	{
		private readonly GuidedStep _step;

		/// <summary>Creates the event data.</summary>
		public CustomBalloonLocationEventArgs(GuidedStep step, Point anchorPoint)
		{
			_step = step;
			AnchorPoint = anchorPoint;
		}

		/// <summary>Gets the step whose balloon is placed.</summary>
		public GuidedStep Step
		{
			get { return _step; }
		}

		/// <summary>Gets or sets the balloon's anchor point in screen coordinates.</summary>
		public Point AnchorPoint { get; set; }

		/// <summary>Gets or sets whether a handler placed the balloon.</summary>
		public bool Handled { get; set; }
	}
}
