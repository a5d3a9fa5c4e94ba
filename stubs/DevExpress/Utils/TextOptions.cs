// Stands in for DevExpress Utils (TextOptions).
namespace DevExpress.Utils
{
	using System.Drawing;

	/// <summary>How an appearance lays out its text.</summary>
	public class TextOptions
	{
		/// <summary>Horizontal alignment.</summary>
		public HorzAlignment HAlignment { get; set; }

		/// <summary>The string format these options describe.</summary>
		public StringFormat GetStringFormat()
		{
			StringFormat format = new StringFormat();
			format.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
			format.LineAlignment = StringAlignment.Center;
			return format;
		}
	}
}
