namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using DevExpress.XtraEditors;

	/// <summary>A label that wraps its text and grows in height to show all of it; a required field's label is marked.</summary>
	public class BrariVanResizableLabel : LabelControl
	{
		private bool _isRequired;

		/// <summary>Creates the label, growing vertically.</summary>
		public BrariVanResizableLabel()
		{
			AutoSizeMode = LabelAutoSizeMode.Vertical;
		}

		/// <summary>The text of the label.</summary>
		[Browsable(false)]
		public string Label
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>True when the field it labels is required; the text ends with an asterisk.</summary>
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

		/// <summary>Draws the asterisk of a required field.</summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_isRequired)
				System.Windows.Forms.TextRenderer.DrawText(e.Graphics, "*", Font, new System.Drawing.Point(System.Math.Max(0, Width - 8), 0), System.Drawing.Color.Red);
		}
	}
}
