// Stands in for DevExpress XtraEditors (SpinEdit).
namespace DevExpress.XtraEditors
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;

	/// <summary>A number editor shown by a NumericUpDown.</summary>
	public class SpinEdit : BaseEdit
	{
		/// <summary>Zero.</summary>
		public SpinEdit()
		{
			EditValue = 0m;
		}

		/// <summary>The settings.</summary>
		public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

		/// <summary>The value.</summary>
		public decimal Value
		{
			get { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue); }
			set { EditValue = value; }
		}

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemSpinEdit();
		}

		/// <inheritdoc/>
		protected override Control CreateInnerControl()
		{
			NumericUpDown box = new NumericUpDown();
			box.ValueChanged += (s, e) => { if (!IsUpdatingInner) SetValueFromInner(box.Value); };
			return box;
		}

		/// <inheritdoc/>
		protected override void UpdateInnerControl(Control inner)
		{
			NumericUpDown box = (NumericUpDown)inner;
			box.Minimum = Properties.MinValue;
			// A MinValue and MaxValue both at 0 give a fixed 0 to 0 range here, whereas DevExpress
			// reads both limits at 0 as no limit.
			box.Maximum = Math.Max(Properties.MinValue, Properties.MaxValue);
			box.Increment = Properties.Increment;
			box.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
			box.ReadOnly = Properties.ReadOnly;
			box.Value = Math.Min(box.Maximum, Math.Max(box.Minimum, Value));
		}
	}
}
