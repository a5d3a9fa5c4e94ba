namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A pick list with a caption: the value is chosen from the list, not typed.</summary>
	public class BrariVanLabeledLookUpEdit : BrariVanLabeledComboBox
	{
		/// <summary>Raised when <see cref="EditValue"/> changes.</summary>
		public event EventHandler EditValueChanged;

		/// <summary>Creates the control.</summary>
		public BrariVanLabeledLookUpEdit()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			SelectedIndexChanged += delegate(object sender, EventArgs e)
			{
				if (CausesDirty && ParentForm is BrariVanForm)
					((BrariVanForm)ParentForm).IsDirty = true;
				if (EditValueChanged != null)
					EditValueChanged(this, e);
			};
		}

		/// <summary>True when a change of the selection marks the form as changed.</summary>
		[DefaultValue(false)]
		public bool CausesDirty { get; set; }

		/// <summary>The selected value (of <see cref="BrariVanLabeledComboBox.ValueMember"/>, else the item).</summary>
		[Bindable(true), Browsable(false)]
		public object EditValue
		{
			get { return string.IsNullOrEmpty(ValueMember) ? SelectedItem : SelectedValue; }
			set
			{
				if (string.IsNullOrEmpty(ValueMember))
					SelectedItem = value;
				else
					SelectedValue = value;
			}
		}
	}
}
