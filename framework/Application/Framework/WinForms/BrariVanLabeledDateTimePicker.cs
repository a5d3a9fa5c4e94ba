namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A date picker with a caption; bind <see cref="DateTime"/>.</summary>
	public class BrariVanLabeledDateTimePicker : BrariVanLabeledControl
	{
		/// <summary>Raised when <see cref="DateTime"/> changes.</summary>
		public event EventHandler DateTimeChanged;

		/// <summary>Raised when <see cref="EditValue"/> changes.</summary>
		public event EventHandler EditValueChanged;

		/// <summary>Creates the control.</summary>
		public BrariVanLabeledDateTimePicker()
			: this(DateTimePickerFormat.Short)
		{
		}

		/// <summary>Creates the control with the picker format <paramref name="format"/>.</summary>
		protected BrariVanLabeledDateTimePicker(DateTimePickerFormat format)
			: base(new DateTimePicker { Format = format })
		{
			Picker.ValueChanged += delegate(object sender, EventArgs e)
			{
				if (DateTimeChanged != null)
					DateTimeChanged(this, e);
				if (EditValueChanged != null)
					EditValueChanged(this, e);
			};
		}

		/// <summary>The picker.</summary>
		protected DateTimePicker Picker
		{
			get { return (DateTimePicker)Control; }
		}

		/// <summary>The date and time shown.</summary>
		[Bindable(true)]
		public DateTime DateTime
		{
			get { return Picker.Value; }
			set { Picker.Value = value < Picker.MinDate ? Picker.MinDate : value; }
		}

		/// <summary>The date shown as an object (null shows the earliest date); bound like <see cref="DateTime"/>.</summary>
		[Bindable(true)]
		public object EditValue
		{
			get { return DateTime; }
			set { DateTime = value is DateTime ? (DateTime)value : Picker.MinDate; }
		}

		/// <summary>The display format: a standard one-letter .NET date format ("d", "D", "t") or a custom one.</summary>
		public string DisplayFormatString
		{
			get { return _displayFormatString; }
			set
			{
				_displayFormatString = value;
				switch (value ?? string.Empty)
				{
					case "":
					case "d":
						Picker.Format = DateTimePickerFormat.Short;
						break;
					case "D":
						Picker.Format = DateTimePickerFormat.Long;
						break;
					case "t":
					case "T":
						Picker.Format = DateTimePickerFormat.Time;
						break;
					default:
						Picker.CustomFormat = value;
						Picker.Format = DateTimePickerFormat.Custom;
						break;
				}
			}
		}

		private string _displayFormatString;

		/// <summary>The edit format; the picker edits in its display format.</summary>
		public string EditFormatString { get; set; }

		/// <summary>The edit mask; the picker edits in its display format.</summary>
		public string EditMask { get; set; }
	}
}
