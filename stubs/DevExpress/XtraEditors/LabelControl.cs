// Stands in for DevExpress XtraEditors (LabelControl).
namespace DevExpress.XtraEditors
{
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.Utils;

	/// <summary>A label that can wrap its text and grow in height (AutoSizeMode Vertical).</summary>
	public class LabelControl : Label
	{
		private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.Default;

		/// <summary>How the label sizes itself.</summary>
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return _autoSizeMode; }
			set
			{
				_autoSizeMode = value;
				AutoSize = value == LabelAutoSizeMode.Horizontal || value == LabelAutoSizeMode.Default;
				FitHeight();
			}
		}

		/// <summary>Appearance of the text.</summary>
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		/// <inheritdoc/>
		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			FitHeight();
		}

		/// <inheritdoc/>
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			FitHeight();
		}

		private void FitHeight()
		{
			if (_autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0)
				return;
			int height = TextRenderer.MeasureText(Text ?? string.Empty, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
			if (height != Height)
				Height = height;
		}
	}
}
