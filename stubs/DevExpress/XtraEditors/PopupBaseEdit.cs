// Stands in for DevExpress XtraEditors (PopupBaseEdit).
namespace DevExpress.XtraEditors
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;

	/// <summary>An editor with a drop-down list, shown by a ComboBox.</summary>
	public abstract class PopupBaseEdit : ButtonEdit
	{
		/// <summary>The settings.</summary>
		public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

		/// <summary>Whether the drop-down is open.</summary>
		public bool IsPopupOpen { get { return InnerControl is ComboBox && ((ComboBox)InnerControl).DroppedDown; } }

		/// <summary>Opens the drop-down.</summary>
		public void ShowPopup()
		{
			if (Properties.RaiseQueryPopUp() && InnerControl is ComboBox)
				((ComboBox)InnerControl).DroppedDown = true;
		}

		/// <summary>Closes the drop-down.</summary>
		public void ClosePopup()
		{
			if (InnerControl is ComboBox)
				((ComboBox)InnerControl).DroppedDown = false;
		}

		/// <inheritdoc/>
		protected override Control CreateInnerControl()
		{
			ComboBox box = new ComboBox();
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.DropDown += (s, e) =>
			{
				if (Properties.RaiseQueryPopUp())
					OnPopup(box);
				else
					BeginInvoke(new MethodInvoker(() => box.DroppedDown = false));
			};
			box.DropDownClosed += (s, e) => Properties.RaiseClosed();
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
