// Stands in for DevExpress Utils (AppearanceObject).
namespace DevExpress.Utils
{
	using System.Drawing;

	/// <summary>Colours, font and text layout of a painted element.</summary>
	public class AppearanceObject
	{
		private Color _backColor = Color.Empty;
		private Color _foreColor = Color.Empty;
		private Font _font;
		private readonly TextOptions _textOptions = new TextOptions();
		private readonly AppearanceOptions _options = new AppearanceOptions();

		/// <summary>Back colour.</summary>
		public Color BackColor { get { return _backColor; } set { _backColor = value; _options.UseBackColor = true; } }

		/// <summary>Second back colour (gradients; kept only).</summary>
		public Color BackColor2 { get; set; }

		/// <summary>Fore colour.</summary>
		public Color ForeColor { get { return _foreColor; } set { _foreColor = value; _options.UseForeColor = true; } }

		/// <summary>Font; null uses the owner's.</summary>
		public Font Font { get { return _font; } set { _font = value; _options.UseFont = true; } }

		/// <summary>Text layout.</summary>
		public TextOptions TextOptions { get { return _textOptions; } }

		/// <summary>Which settings are in use.</summary>
		public AppearanceOptions Options { get { return _options; } }

		/// <summary>The size of <paramref name="text"/> in this appearance's font, wrapped at <paramref name="width"/>.</summary>
		public SizeF CalcTextSize(Graphics graphics, string text, int width)
		{
			Font font = _font ?? SystemFonts.DefaultFont;
			if (graphics == null)
				return System.Windows.Forms.TextRenderer.MeasureText(text ?? string.Empty, font, new Size(width, int.MaxValue), System.Windows.Forms.TextFormatFlags.WordBreak);
			using (StringFormat format = _textOptions.GetStringFormat())
				return graphics.MeasureString(text ?? string.Empty, font, width, format);
		}

		/// <summary>The size of <paramref name="text"/>, wrapped at <paramref name="width"/>.</summary>
		public SizeF CalcTextSize(Drawing.GraphicsCache cache, string text, int width)
		{
			return CalcTextSize(cache == null ? null : cache.Graphics, text, width);
		}

		/// <summary>Draws <paramref name="text"/> in <paramref name="bounds"/> with this appearance.</summary>
		public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
		{
			using (StringFormat format = _textOptions.GetStringFormat())
			using (Brush brush = new SolidBrush(_foreColor.IsEmpty ? SystemColors.ControlText : _foreColor))
				cache.Graphics.DrawString(text ?? string.Empty, _font ?? SystemFonts.DefaultFont, brush, bounds, format);
		}

		/// <summary>Fills <paramref name="bounds"/> with the back colour.</summary>
		public void FillRectangle(Drawing.GraphicsCache cache, Rectangle bounds)
		{
			if (_backColor.IsEmpty)
				return;
			using (Brush brush = new SolidBrush(_backColor))
				cache.Graphics.FillRectangle(brush, bounds);
		}
	}
}
