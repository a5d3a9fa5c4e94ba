namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using DevExpress.XtraEditors;

	/// <summary>A time editor with a caption; bind <see cref="EditValue"/>.</summary>
	public class BrariVanLabeledTimePicker : BrariVanLabeledControl
	{
		/// <summary>Raised when <see cref="EditValue"/> changes.</summary>
		public event EventHandler EditValueChanged;

		/// <summary>Creates the control.</summary>
		public BrariVanLabeledTimePicker()
			: base(new TimeEdit())
		{
			TimeEdit.EditValueChanged += delegate(object sender, EventArgs e) { if (EditValueChanged != null) EditValueChanged(this, e); };
		}

		/// <summary>The time editor.</summary>
		[Browsable(false)]
		public TimeEdit TimeEdit
		{
			get { return (TimeEdit)Control; }
		}

		/// <summary>The time shown.</summary>
		[Bindable(true)]
		public object EditValue
		{
			get { return TimeEdit.EditValue; }
			set { TimeEdit.EditValue = value; }
		}
	}
}
