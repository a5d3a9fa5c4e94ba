// Stands in for DevExpress XtraNavBar (CustomDrawNavBarElementEventArgs).
namespace DevExpress.XtraNavBar
{
	using System;
	using System.Drawing;
	using DevExpress.Utils;
	using DevExpress.Utils.Drawing;

	/// <summary>Handles the painting of a navigation bar element.</summary>
	public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);

	/// <summary>An element being painted; ObjectInfo describes it (NavLinkInfoArgs for links).</summary>
	public class CustomDrawNavBarElementEventArgs : EventArgs
	{
		/// <summary>The element <paramref name="objectInfo"/> painted on <paramref name="graphics"/>.</summary>
		public CustomDrawNavBarElementEventArgs(Graphics graphics, ObjectInfoArgs objectInfo, AppearanceObject appearance)
		{
			Graphics = graphics;
			ObjectInfo = objectInfo;
			Appearance = appearance;
		}

		/// <summary>The graphics.</summary>
		public Graphics Graphics { get; private set; }

		/// <summary>The element.</summary>
		public ObjectInfoArgs ObjectInfo { get; private set; }

		/// <summary>Its appearance.</summary>
		public AppearanceObject Appearance { get; private set; }

		/// <summary>Its bounds.</summary>
		public Rectangle RealBounds { get { return ObjectInfo.Bounds; } }

		/// <summary>The handler painted it.</summary>
		public bool Handled { get; set; }
	}
}
