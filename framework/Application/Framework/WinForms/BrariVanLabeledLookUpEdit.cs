namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using DevExpress.XtraEditors;

	/// <summary>A look-up editor with a caption: the value is picked from the rows of <see cref="DataSource"/>.</summary>
	public class BrariVanLabeledLookUpEdit : BrariVanLabeledControl
	{
		/// <summary>Raised when the value changes.</summary>
		public event EventHandler EditValueChanged;

		/// <summary>Raised when <see cref="SelectedItem"/> changes.</summary>
		public event EventHandler SelectedItemChanged;

		/// <summary>Creates the control.</summary>
		public BrariVanLabeledLookUpEdit()
			: base(new LookUpEdit())
		{
			LookUpEdit.EditValueChanged += delegate(object sender, EventArgs e)
			{
				if (CausesDirty && ParentForm is BrariVanForm)
					((BrariVanForm)ParentForm).IsDirty = true;
				if (EditValueChanged != null)
					EditValueChanged(this, e);
				if (SelectedItemChanged != null)
					SelectedItemChanged(this, e);
			};
		}

		/// <summary>The look-up editor.</summary>
		[Browsable(false)]
		public LookUpEdit LookUpEdit
		{
			get { return (LookUpEdit)Control; }
		}

		/// <summary>True when a change of the value marks the form as changed.</summary>
		[DefaultValue(false)]
		public bool CausesDirty { get; set; }

		/// <summary>The rows listed.</summary>
		[AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get { return LookUpEdit.Properties.DataSource; }
			set { LookUpEdit.Properties.DataSource = value; }
		}

		/// <summary>The field shown.</summary>
		public string DisplayMember
		{
			get { return LookUpEdit.Properties.DisplayMember; }
			set { LookUpEdit.Properties.DisplayMember = value; }
		}

		/// <summary>The key field; empty when the row itself is the value.</summary>
		public string ValueMember
		{
			get { return LookUpEdit.Properties.ValueMember; }
			set { LookUpEdit.Properties.ValueMember = value; }
		}

		/// <summary>The value (the key of the selected row).</summary>
		[Bindable(true), Browsable(false)]
		public object EditValue
		{
			get { return LookUpEdit.EditValue; }
			set { LookUpEdit.EditValue = value; }
		}

		/// <summary>The selected row.</summary>
		[Bindable(true), Browsable(false)]
		public object SelectedItem
		{
			get { return LookUpEdit.GetSelectedDataRow(); }
			set { LookUpEdit.EditValue = value == null ? null : LookUpEdit.Properties.GetKeyValue(value); }
		}

		/// <inheritdoc/>
		protected override object CurrentEntity
		{
			get { return SelectedItem; }
		}

		/// <summary>Adds the entity created on the fly to the rows and selects it.</summary>
		protected override void RaiseAfterAddOnTheFly(object newEntity)
		{
			base.RaiseAfterAddOnTheFly(newEntity);
			System.Collections.IList list = DataSource as System.Collections.IList;
			if (list != null && !list.Contains(newEntity))
				list.Add(newEntity);
			LookUpEdit.RefreshEditValue();
			SelectedItem = newEntity;
		}
	}
}
