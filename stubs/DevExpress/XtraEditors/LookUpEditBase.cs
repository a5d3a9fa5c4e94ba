// Stands in for DevExpress XtraEditors (LookUpEditBase).
namespace DevExpress.XtraEditors
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;

	/// <summary>A look-up editor: lists the rows of Properties.DataSource by DisplayMember and keeps the chosen row's ValueMember.</summary>
	public abstract class LookUpEditBase : PopupBaseEdit
	{
		private IList _rows = new object[0];

		/// <summary>The settings.</summary>
		public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

		/// <summary>The row of the value, or null.</summary>
		public object GetSelectedDataRow()
		{
			return Properties.GetDataSourceRowByKeyValue(EditValue);
		}

		/// <inheritdoc/>
		protected override void UpdateInnerControl(Control inner)
		{
			ComboBox box = (ComboBox)inner;
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.MaxDropDownItems = System.Math.Max(1, Properties.DropDownRows);
			if (Properties.MinimumPopupWidth > 0)
				box.DropDownWidth = System.Math.Max(box.Width, Properties.MinimumPopupWidth);
			_rows = Properties.GetRows();
			List<object> texts = new List<object>();
			int selected = -1;
			object current = Properties.GetDataSourceRowByKeyValue(EditValue, _rows);
			for (int i = 0; i < _rows.Count; i++)
			{
				if (object.ReferenceEquals(_rows[i], current) || (current != null && object.Equals(_rows[i], current)))
					selected = i;
				texts.Add(GetRowText(_rows[i]));
			}
			SetItems(box, texts.ToArray());
			box.Enabled = !Properties.ReadOnly && Enabled;
			box.SelectedIndex = selected;
		}

		/// <inheritdoc/>
		protected override void OnPopup(ComboBox box)
		{
			ShowValue();
		}

		/// <summary>The text listed for a row.</summary>
		protected virtual string GetRowText(object row)
		{
			return System.Convert.ToString(Properties.GetFieldValue(row, Properties.DisplayMember));
		}

		/// <inheritdoc/>
		protected override void OnInnerSelectionChanged(ComboBox box)
		{
			if (IsUpdatingInner || box.SelectedIndex < 0 || box.SelectedIndex >= _rows.Count)
				return;
			SetValueFromInner(Properties.GetKeyValue(_rows[box.SelectedIndex]));
		}

		/// <summary>Lists the rows again (after the data source changed).</summary>
		public void RefreshEditValue()
		{
			ShowValue();
		}
	}
}
