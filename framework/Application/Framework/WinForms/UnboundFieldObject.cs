namespace BrariVan.Application.Framework.WinForms
{
	using DevExpress.Data;

	/// <summary>A grid column whose values the owner computes (CustomUnboundColumnData of the view).</summary>
	public class UnboundFieldObject : FieldObject
	{
		/// <summary>Creates the unbound field <paramref name="fieldName"/> of <paramref name="unboundType"/>.</summary>
		public UnboundFieldObject(string fieldName, UnboundColumnType unboundType)
			: base(fieldName)
		{
			UnboundType = unboundType;
		}

		/// <summary>The type of the values.</summary>
		public UnboundColumnType UnboundType { get; set; }
	}
}
