// Stands in for DevExpress XtraEditors (DateEdit).
namespace DevExpress.XtraEditors
{
	using System;
	using System.Globalization;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraEditors.Repository;

	/// <summary>A date editor shown by a DateTimePicker; a null value shows an unchecked picker when nulls are allowed.</summary>
	public class DateEdit : PopupBaseEdit
	{
		/// <summary>The settings.</summary>
		public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

		/// <summary>The date; DateTime.MinValue when null.</summary>
		public DateTime DateTime
		{
			get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
			set { EditValue = value; }
		}

		/// <summary>The text shown; a date given as text becomes the value, as in the real editor.</summary>
		public override string Text
		{
			get { return base.Text; }
			set
			{
				DateTime date;
				if (DateTime.TryParse(value, out date))
					EditValue = date;
				else
					base.Text = value;
			}
		}

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemDateEdit();
		}

		/// <inheritdoc/>
		protected override Control CreateInnerControl()
		{
			DateTimePicker picker = new DateTimePicker();
			picker.ValueChanged += (s, e) => { if (!IsUpdatingInner) SetValueFromInner(picker.ShowCheckBox && !picker.Checked ? null : (object)picker.Value); };
			return picker;
		}

		/// <inheritdoc/>
		protected override void UpdateInnerControl(Control inner)
		{
			DateTimePicker picker = (DateTimePicker)inner;
			string format = Properties.DisplayFormat.FormatString;
			picker.Format = string.IsNullOrEmpty(format) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
			if (!string.IsNullOrEmpty(format))
				picker.CustomFormat = format.Length == 1 ? CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(format[0])[0] : format;
			picker.ShowCheckBox = Properties.AllowNullInput == DefaultBoolean.True;
			picker.Enabled = !Properties.ReadOnly && Enabled;
			if (EditValue is DateTime)
			{
				picker.Value = (DateTime)EditValue < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : (DateTime)EditValue;
				picker.Checked = true;
			}
			else if (picker.ShowCheckBox)
				picker.Checked = false;
		}

		/// <inheritdoc/>
		protected override void OnInnerSelectionChanged(ComboBox box)
		{
		}
	}
}
