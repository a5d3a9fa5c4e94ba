namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A label; a label of a required field ends with an asterisk.</summary>
	public class BrariVanLabel : Label
	{
		private bool _isRequired;

		/// <summary>True when the field it labels is required.</summary>
		[DefaultValue(false)]
		public bool IsRequired
		{
			get { return _isRequired; }
			set
			{
				_isRequired = value;
				Invalidate();
			}
		}

		/// <summary>Draws the asterisk of a required field after the text.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_isRequired && !string.IsNullOrEmpty(Text))
			{
				System.Drawing.Size size = TextRenderer.MeasureText(e.Graphics, Text, Font);
				TextRenderer.DrawText(e.Graphics, "*", Font, new System.Drawing.Point(System.Math.Min(size.Width, Width - 8), Padding.Top), System.Drawing.Color.Red);
			}
		}
	}
}
