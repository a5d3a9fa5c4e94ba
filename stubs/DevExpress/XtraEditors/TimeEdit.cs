// Stands in for DevExpress XtraEditors (TimeEdit).
namespace DevExpress.XtraEditors
{
	using System;
	using System.Globalization;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;

	/// <summary>A time editor shown by a DateTimePicker with up-down buttons.</summary>
	public class TimeEdit : BaseEdit
	{
		/// <summary>Now's date at midnight.</summary>
		public TimeEdit()
		{
			EditValue = DateTime.Today;
		}

		/// <summary>The settings.</summary>
		public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

		/// <summary>The time.</summary>
		public DateTime Time
		{
			get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.Today; }
			set { EditValue = value; }
		}

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemTimeEdit();
		}

		/// <inheritdoc/>
		protected override Control CreateInnerControl()
		{
			DateTimePicker picker = new DateTimePicker();
			picker.Format = DateTimePickerFormat.Custom;
			picker.ShowUpDown = true;
			picker.ValueChanged += (s, e) => { if (!IsUpdatingInner) SetValueFromInner(picker.Value); };
			return picker;
		}

		/// <inheritdoc/>
		protected override void UpdateInnerControl(Control inner)
		{
			DateTimePicker picker = (DateTimePicker)inner;
			string mask = Properties.Mask.EditMask;
			picker.CustomFormat = string.IsNullOrEmpty(mask) ? "HH:mm" : mask.Length == 1 ? CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(mask[0])[0] : mask;
			// ReadOnly disables the picker here, greying it out, while a read-only DevExpress
			// TimeEdit stays enabled and only refuses changes.
			picker.Enabled = !Properties.ReadOnly && Enabled;
			picker.Value = Time < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : Time;
		}
	}
}
