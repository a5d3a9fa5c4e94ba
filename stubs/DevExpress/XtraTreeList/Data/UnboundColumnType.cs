// Stands in for DevExpress XtraTreeList (UnboundColumnType).
namespace DevExpress.XtraTreeList.Data
{
	/// <summary>Value type of a tree list column that holds its own values.</summary>
	public enum UnboundColumnType
	{
		/// <summary>Bound to a data field.</summary>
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
