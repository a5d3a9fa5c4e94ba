namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;

	/// <summary>A date editor with a caption; bind <see cref="EditValue"/> (or <see cref="DateTime"/>).</summary>
	public class BrariVanLabeledDateTimePicker : BrariVanLabeledControl
	{
		/// <summary>Raised when the date changes.</summary>
		public event EventHandler EditValueChanged;

		/// <summary>Creates the control.</summary>
		public BrariVanLabeledDateTimePicker()
			: base(new DateEdit())
		{
			DateEdit.EditValueChanged += delegate(object sender, EventArgs e) { if (EditValueChanged != null) EditValueChanged(this, e); };
		}

		/// <summary>The date editor.</summary>
		[Browsable(false)]
		public DateEdit DateEdit
		{
			get { return (DateEdit)Control; }
		}

		/// <summary>The date shown.</summary>
		[Browsable(false)]
		public DateTime DateTime
		{
			get { return DateEdit.DateTime; }
			set { DateEdit.DateTime = value; }
		}

		/// <summary>The date shown as an object (null for none).</summary>
		[Bindable(true), Browsable(false)]
		public object EditValue
		{
			get { return DateEdit.EditValue; }
			set { DateEdit.EditValue = value; }
		}

		/// <summary>The display format (a .NET date format string, e.g. "d").</summary>
		public string DisplayFormatString
		{
			get { return DateEdit.Properties.DisplayFormat.FormatString; }
			set
			{
				DateEdit.Properties.DisplayFormat.FormatType = FormatType.DateTime;
				DateEdit.Properties.DisplayFormat.FormatString = value;
			}
		}

		/// <summary>The edit format (a .NET date format string).</summary>
		public string EditFormatString
		{
			get { return DateEdit.Properties.EditFormat.FormatString; }
			set
			{
				DateEdit.Properties.EditFormat.FormatType = FormatType.DateTime;
				DateEdit.Properties.EditFormat.FormatString = value;
			}
		}

		/// <summary>The edit mask (the editor edits in its edit format).</summary>
		public string EditMask { get; set; }
	}
}
