// Stands in for DevExpress XtraEditors (EditorButton).
namespace DevExpress.XtraEditors.Controls
{
	/// <summary>A button of a button editor.</summary>
	public class EditorButton
	{
		/// <summary>A drop-down button.</summary>
		public EditorButton() : this(ButtonPredefines.Combo)
		{
		}

		/// <summary>A button of <paramref name="kind"/>.</summary>
		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
			Visible = true;
		}

		/// <summary>The kind.</summary>
		public ButtonPredefines Kind { get; set; }

		/// <summary>Whether it shows.</summary>
		public bool Visible { get; set; }

		/// <summary>Its caption.</summary>
		public string Caption { get; set; }
	}
}
