// Stands in for DevExpress XtraEditors (ComboBoxItemCollection).
namespace DevExpress.XtraEditors.Controls
{
	using System;
	using System.Collections.ObjectModel;

	/// <summary>The items of a combo box editor.</summary>
	public class ComboBoxItemCollection : Collection<object>
	{
		/// <summary>Raised when the items change.</summary>
		public event EventHandler Changed;

		/// <summary>Adds items.</summary>
		public void AddRange(object[] items)
		{
			foreach (object item in items)
				Add(item);
		}

		/// <inheritdoc/>
		protected override void InsertItem(int index, object item)
		{
			base.InsertItem(index, item);
			OnChanged();
		}

		/// <inheritdoc/>
		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			OnChanged();
		}

		/// <inheritdoc/>
		protected override void SetItem(int index, object item)
		{
			base.SetItem(index, item);
			OnChanged();
		}

		/// <inheritdoc/>
		protected override void ClearItems()
		{
			base.ClearItems();
			OnChanged();
		}

		private void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}
}
