// Stands in for DevExpress XtraEditors (RepositoryItemCheckEdit).
namespace DevExpress.XtraEditors.Repository
{
	using System;
	using DevExpress.XtraEditors.Controls;

	/// <summary>Settings of a check editor: the values of its states.</summary>
	public class RepositoryItemCheckEdit : RepositoryItem
	{
		/// <summary>Caption beside the box.</summary>
		public string Caption { get; set; } = string.Empty;

		/// <summary>How a null value shows.</summary>
		public StyleIndeterminate NullStyle { get; set; }

		/// <summary>The value meaning checked.</summary>
		public object ValueChecked { get; set; } = true;

		/// <summary>The value meaning unchecked.</summary>
		public object ValueUnchecked { get; set; } = false;

		/// <summary>The value meaning grayed.</summary>
		public object ValueGrayed { get; set; }

		/// <summary>Raised when the check changes.</summary>
		public event EventHandler CheckedChanged;

		/// <summary>Whether <paramref name="value"/> means checked.</summary>
		public bool IsChecked(object value)
		{
			return value != null && (object.Equals(value, ValueChecked) || string.Equals(Convert.ToString(value), Convert.ToString(ValueChecked)));
		}

		/// <summary>Raises CheckedChanged.</summary>
		protected internal void RaiseCheckedChanged()
		{
			if (CheckedChanged != null)
				CheckedChanged(OwnerEdit ?? (object)this, EventArgs.Empty);
		}
	}
}
