// Stands in for DevExpress Utils.Menu (DXMenuItem).
namespace DevExpress.Utils.Menu
{
	using System;
	using System.Drawing;

	/// <summary>An item of a DevExpress popup menu.</summary>
	public class DXMenuItem
	{
		/// <summary>An empty item.</summary>
		public DXMenuItem() : this(string.Empty)
		{
		}

		/// <summary>An item showing <paramref name="caption"/>.</summary>
		public DXMenuItem(string caption) : this(caption, null)
		{
		}

		/// <summary>An item showing <paramref name="caption"/> that calls <paramref name="click"/>.</summary>
		public DXMenuItem(string caption, EventHandler click)
		{
			Caption = caption;
			Visible = true;
			Enabled = true;
			if (click != null)
				Click += click;
		}

		/// <summary>The text.</summary>
		public string Caption { get; set; }

		/// <summary>Whether it shows.</summary>
		public bool Visible { get; set; }

		/// <summary>Whether it can be clicked.</summary>
		public bool Enabled { get; set; }

		/// <summary>A separator line precedes it.</summary>
		public bool BeginGroup { get; set; }

		/// <summary>Its image.</summary>
		public Image Image { get; set; }

		/// <summary>Raised when clicked.</summary>
		public event EventHandler Click;

		/// <summary>Clicks the item.</summary>
		public void PerformClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}
	}
}
