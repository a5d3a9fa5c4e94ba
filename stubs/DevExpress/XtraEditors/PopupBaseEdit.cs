// Stands in for DevExpress XtraEditors (PopupBaseEdit).
namespace DevExpress.XtraEditors
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;

	/// <summary>An editor with a drop-down list, shown by a ComboBox.</summary>
	public abstract class PopupBaseEdit : ButtonEdit
	{
		/// <summary>An editor with a drop-down.</summary>
		protected PopupBaseEdit()
		{
		}

		/// <summary>An editor with the given settings.</summary>
		internal PopupBaseEdit(RepositoryItem properties) : base(properties)
		{
		}

		/// <summary>The settings.</summary>
		public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

		/// <inheritdoc/>
		protected override Control CreateInnerControl()
		{
			ComboBox box = new ComboBox();
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			bool reopening = false;
			box.DropDown += (s, e) =>
			{
				bool empty = box.Items.Count == 0;
				if (!reopening && !Properties.RaiseQueryPopUp())
				{
					BeginInvoke(new MethodInvoker(() => box.DroppedDown = false));
					return;
				}
				OnPopup(box);
				// Mono raises DropDown but opens no list when the box has no items: open it once QueryPopUp filled them.
				reopening = empty && box.Items.Count > 0;
				if (reopening)
					BeginInvoke(new MethodInvoker(() => box.DroppedDown = true));
			};
			box.SelectedIndexChanged += (s, e) => OnInnerSelectionChanged(box);
			box.TextChanged += (s, e) => { if (box.DropDownStyle == ComboBoxStyle.DropDown && box.SelectedIndex < 0) OnInnerTextChanged(box); };
			return box;
		}

		/// <summary>Called when the drop-down opens.</summary>
		protected virtual void OnPopup(ComboBox box)
		{
		}

		/// <summary>Called when the user chose an item.</summary>
		protected abstract void OnInnerSelectionChanged(ComboBox box);

		/// <summary>Called when the user typed text.</summary>
		protected virtual void OnInnerTextChanged(ComboBox box)
		{
		}

		/// <summary>Fills the ComboBox's items.</summary>
		protected static void SetItems(ComboBox box, object[] items)
		{
			box.BeginUpdate();
			box.Items.Clear();
			box.Items.AddRange(items);
			box.EndUpdate();
		}
	}
}
