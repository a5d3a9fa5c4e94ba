// Stands in for DevExpress XtraEditors (CheckEdit).
namespace DevExpress.XtraEditors
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;

	/// <summary>A check box editor: the value is ValueChecked or ValueUnchecked.</summary>
	public class CheckEdit : BaseEdit
	{
		/// <summary>Unchecked.</summary>
		public CheckEdit()
		{
			EditValue = false;
		}

		/// <summary>The settings.</summary>
		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

		/// <summary>Whether checked.</summary>
		public bool Checked
		{
			get { return Properties.IsChecked(EditValue); }
			set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
		}

		/// <summary>Raised when the check changes.</summary>
		public event EventHandler CheckedChanged { add { Properties.CheckedChanged += value; } remove { Properties.CheckedChanged -= value; } }

		/// <summary>The caption.</summary>
		public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; ShowValue(); } }

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemCheckEdit();
		}

		/// <inheritdoc/>
		protected override Control CreateInnerControl()
		{
			CheckBox box = new CheckBox();
			box.CheckedChanged += (s, e) => { if (!IsUpdatingInner) Checked = box.Checked; };
			return box;
		}

		/// <inheritdoc/>
		protected override void UpdateInnerControl(Control inner)
		{
			CheckBox box = (CheckBox)inner;
			box.Text = Properties.Caption;
			// In this stub a null or grayed value shows as a plain unchecked box, unlike
			// DevExpress CheckEdit, which can show it as a grayed or indeterminate check.
			box.Checked = Checked;
			box.AutoCheck = !Properties.ReadOnly;
		}

		/// <inheritdoc/>
		protected override void OnEditValueChanged()
		{
			Properties.RaiseCheckedChanged();
		}
	}
}
