// Stands in for DevExpress Utils (TextOptions).
namespace DevExpress.Utils
{
	using System.Drawing;

	/// <summary>How an appearance lays out its text.</summary>
	public class TextOptions
	{
		/// <summary>Horizontal alignment.</summary>
		public HorzAlignment HAlignment { get; set; }

		/// <summary>Vertical alignment.</summary>
		public VertAlignment VAlignment { get; set; }

		/// <summary>Word wrapping.</summary>
		public WordWrap WordWrap { get; set; }

		/// <summary>The string format these options describe.</summary>
		public StringFormat GetStringFormat()
		{
			StringFormat format = new StringFormat();
			format.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
			format.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
			if (WordWrap != WordWrap.Wrap)
				format.FormatFlags |= StringFormatFlags.NoWrap;
			return format;
		}
	}
}
