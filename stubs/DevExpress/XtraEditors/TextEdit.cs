// Stands in for DevExpress XtraEditors (TextEdit).
namespace DevExpress.XtraEditors
{
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;

	/// <summary>A text editor shown by a TextBox.</summary>
	public class TextEdit : BaseEdit
	{
		/// <summary>A text editor.</summary>
		public TextEdit()
		{
		}

		/// <summary>An editor with the given settings.</summary>
		internal TextEdit(RepositoryItem properties) : base(properties)
		{
		}

		/// <summary>The settings.</summary>
		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemTextEdit();
		}

		/// <inheritdoc/>
		protected override Control CreateInnerControl()
		{
			TextBox box = new TextBox();
			box.TextChanged += (s, e) => SetValueFromInner(box.Text);
			return box;
		}

		/// <inheritdoc/>
		protected override void UpdateInnerControl(Control inner)
		{
			TextBox box = (TextBox)inner;
			box.ReadOnly = Properties.ReadOnly;
			box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
			box.PasswordChar = Properties.PasswordChar;
			if (box.Text != Text)
				box.Text = Text;
		}

		/// <summary>Selects all text.</summary>
		public void SelectAll()
		{
			((TextBox)InnerControl).SelectAll();
		}
	}
}
