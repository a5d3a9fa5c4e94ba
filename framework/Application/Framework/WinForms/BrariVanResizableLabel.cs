namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>A label that wraps its text to its width and grows in height to show all of it.</summary>
	public class BrariVanResizableLabel : UserControl
	{
		private readonly BrariVanLabel _label = new BrariVanLabel();

		/// <summary>Creates the label.</summary>
		public BrariVanResizableLabel()
		{
			_label.Dock = DockStyle.Fill;
			Controls.Add(_label);
		}

		/// <summary>The inner label.</summary>
		[Browsable(false)]
		public BrariVanLabel Label
		{
			get { return _label; }
		}

		/// <summary>The text.</summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return _label.Text; }
			set
			{
				_label.Text = value;
				FitHeight();
			}
		}

		/// <summary>True when the field it labels is required.</summary>
		[DefaultValue(false)]
		public bool IsRequired
		{
			get { return _label.IsRequired; }
			set { _label.IsRequired = value; }
		}

		/// <summary>Fits the height to the wrapped text.</summary>
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);
			FitHeight();
		}

		private void FitHeight()
		{
			if (Width <= 0)
				return;
			int width = System.Math.Max(1, Width - Padding.Horizontal);
			Size size = TextRenderer.MeasureText(Text ?? string.Empty, Font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak);
			int height = size.Height + Padding.Vertical;
			if (height != Height && Dock != DockStyle.Fill && Dock != DockStyle.Left && Dock != DockStyle.Right)
				Height = height;
		}
	}
}
