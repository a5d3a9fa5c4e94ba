// Stands in for DevExpress XtraGrid (FilterItem).
namespace DevExpress.XtraGrid
{
	/// <summary>An entry of a column's filter list: a value and its text.</summary>
	public class FilterItem
	{
		/// <summary>An entry for <paramref name="value"/> shown as <paramref name="text"/>.</summary>
		public FilterItem(string text, object value)
		{
			Text = text;
			Value = value;
		}

		/// <summary>The text shown.</summary>
		public string Text { get; set; }

		/// <summary>The value filtered for.</summary>
		public object Value { get; set; }

		/// <summary>The text.</summary>
		public override string ToString()
		{
			return Text;
		}
	}
}
