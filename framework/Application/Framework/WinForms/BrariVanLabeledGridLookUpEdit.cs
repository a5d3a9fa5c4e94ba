namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Repository;

	/// <summary>A grid look-up editor with a caption: the value is picked from rows shown in a grid.</summary>
	public class BrariVanLabeledGridLookUpEdit : BrariVanLabeledControl
	{
		/// <summary>Raised when the value changes.</summary>
		public event EventHandler EditValueChanged;

		/// <summary>Creates the control.</summary>
		public BrariVanLabeledGridLookUpEdit()
			: base(new GridLookUpEdit())
		{
			GridLookUpEdit.EditValueChanged += delegate(object sender, EventArgs e) { if (EditValueChanged != null) EditValueChanged(this, e); };
		}

		/// <summary>The grid look-up editor.</summary>
		[Browsable(false)]
		public GridLookUpEdit GridLookUpEdit
		{
			get { return (GridLookUpEdit)Control; }
		}

		/// <summary>The editor's settings (data source, members, grid view).</summary>
		[Browsable(false)]
		public RepositoryItemGridLookUpEdit Properties
		{
			get { return GridLookUpEdit.Properties; }
		}

		/// <summary>The rows listed.</summary>
		[AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get { return Properties.DataSource; }
			set { Properties.DataSource = value; }
		}

		/// <summary>The key of the selected row (same as <see cref="EditValue"/>); set to a key not listed, no row is selected and it is null.</summary>
		[Browsable(false)]
		public object SelectedValue
		{
			get { return EditValue; }
			set { EditValue = Properties.GetDataSourceRowByKeyValue(value) == null ? null : value; }
		}

		/// <summary>The value (the key of the selected row).</summary>
		[Bindable(true), Browsable(false)]
		public object EditValue
		{
			get { return GridLookUpEdit.EditValue; }
			set { GridLookUpEdit.EditValue = value; }
		}
	}
}
