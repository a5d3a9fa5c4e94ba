// Stands in for DevExpress XtraEditors (ComboBoxEdit).
namespace DevExpress.XtraEditors
{
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;

	/// <summary>A combo box editor: the value is one of Properties.Items or typed text.</summary>
	public class ComboBoxEdit : PopupBaseEdit
	{
		/// <summary>A combo box editor.</summary>
		public ComboBoxEdit()
		{
		}

		/// <summary>An editor with the given settings (a grid cell's editor).</summary>
		internal ComboBoxEdit(RepositoryItemComboBox properties) : base(properties)
		{
		}

		/// <summary>The settings.</summary>
		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

		/// <summary>Index of the value in the items, or -1.</summary>
		public int SelectedIndex
		{
			get { return Properties.Items.IndexOf(EditValue); }
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
		}

		/// <summary>The chosen item.</summary>
		public object SelectedItem { get { return SelectedIndex >= 0 ? EditValue : null; } set { EditValue = value; } }

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemComboBox();
		}

		/// <inheritdoc/>
		protected override void UpdateInnerControl(Control inner)
		{
			ComboBox box = (ComboBox)inner;
			box.DropDownStyle = ComboBoxStyle.DropDown;
			box.MaxDropDownItems = System.Math.Max(1, Properties.DropDownRows);
			bool same = box.Items.Count == Properties.Items.Count;
			for (int i = 0; same && i < box.Items.Count; i++)
				same = object.Equals(box.Items[i], Properties.Items[i]);
			if (!same)
			{
				object[] items = new object[Properties.Items.Count];
				Properties.Items.CopyTo(items, 0);
				SetItems(box, items);
			}
			box.Enabled = !Properties.ReadOnly && Enabled;
			if (box.SelectedIndex != SelectedIndex)
				box.SelectedIndex = SelectedIndex;
			if (box.SelectedIndex < 0 && box.DropDownStyle == ComboBoxStyle.DropDown && box.Text != Text)
				box.Text = Text;
		}

		/// <inheritdoc/>
		protected override void OnInnerSelectionChanged(ComboBox box)
		{
			if (IsUpdatingInner || box.SelectedIndex < 0)
				return;
			SetValueFromInner(Properties.Items[box.SelectedIndex]);
			Properties.RaiseSelectedValueChanged();
		}

		/// <inheritdoc/>
		protected override void OnInnerTextChanged(ComboBox box)
		{
			if (!IsUpdatingInner)
				SetValueFromInner(box.Text);
		}
	}
}
