// Stands in for DevExpress XtraEditors (RepositoryItemComboBox).
namespace DevExpress.XtraEditors.Repository
{
	using System;
	using DevExpress.XtraEditors.Controls;

	/// <summary>Settings of a combo box editor: its items.</summary>
	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		/// <summary>No items.</summary>
		public RepositoryItemComboBox()
		{
			Items.Changed += (s, e) => OnPropertiesChanged();
		}

		/// <summary>The items offered.</summary>
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

		/// <summary>Items are sorted.</summary>
		public bool Sorted { get; set; }

		/// <summary>Raised when the chosen item changes.</summary>
		public event EventHandler SelectedValueChanged;

		/// <summary>Raised when the chosen item changes.</summary>
		public event EventHandler SelectedIndexChanged;

		/// <inheritdoc/>
		internal override BaseEdit CreateInPlaceEditor()
		{
			return new ComboBoxEdit(this);
		}

		/// <summary>Raises SelectedValueChanged and SelectedIndexChanged.</summary>
		protected internal void RaiseSelectedValueChanged()
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(OwnerEdit ?? (object)this, EventArgs.Empty);
			if (SelectedValueChanged != null)
				SelectedValueChanged(OwnerEdit ?? (object)this, EventArgs.Empty);
		}
	}
}
