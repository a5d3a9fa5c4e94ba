// Stands in for DevExpress XtraNavBar (NavElement).
namespace DevExpress.XtraNavBar
{
	using System.ComponentModel;
	using System.Drawing;
	using DevExpress.Utils;

	/// <summary>What groups and items share: caption, images, visibility.</summary>
	public abstract class NavElement : Component
	{
		private string _caption = string.Empty;
		private bool _visible = true;
		private bool _enabled = true;
		private Image _smallImage;
		private Image _largeImage;

		/// <summary>The bar showing the element.</summary>
		public NavBarControl NavBar { get; internal set; }

		/// <summary>Name.</summary>
		public string Name { get; set; }

		/// <summary>Text shown.</summary>
		public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; Changed(); } }

		/// <summary>Whether it shows.</summary>
		public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }

		/// <summary>Whether it can be clicked.</summary>
		public bool Enabled { get { return _enabled; } set { _enabled = value; Changed(); } }

		/// <summary>Small image.</summary>
		public Image SmallImage { get { return _smallImage; } set { _smallImage = value; Changed(); } }

		/// <summary>Large image.</summary>
		public Image LargeImage { get { return _largeImage; } set { _largeImage = value; Changed(); } }

		/// <summary>Appearance.</summary>
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		/// <summary>Accessible name.</summary>
		public string AccessibleName { get; set; }

		/// <summary>Accessible description.</summary>
		public string AccessibleDescription { get; set; }

		/// <summary>Accessible default action.</summary>
		public string AccessibleDefaultActionDescription { get; set; }

		/// <summary>Relays the bar out.</summary>
		protected void Changed()
		{
			if (NavBar != null)
				NavBar.LayoutChanged();
		}
	}
}
