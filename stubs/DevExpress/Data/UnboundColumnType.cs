// Stands in for DevExpress Data (UnboundColumnType).
namespace DevExpress.Data
{
	/// <summary>Value type of an unbound column; Bound means the column reads the data source.</summary>
	public enum UnboundColumnType
	{
		/// <summary>Bound to a data source field.</summary>
		Bound,
		/// <summary>Integer.</summary>
		Integer,
		/// <summary>Decimal.</summary>
		Decimal,
		/// <summary>Date and time.</summary>
		DateTime,
		/// <summary>String.</summary>
		String,
		/// <summary>Boolean.</summary>
		Boolean,
		/// <summary>Any object.</summary>
		Object
	}
}
