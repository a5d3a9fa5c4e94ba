// Stands in for DevExpress XtraEditors (LookUpColumnInfoCollection).
namespace DevExpress.XtraEditors.Controls
{
	using System.Collections.ObjectModel;

	/// <summary>The columns of a look-up editor's drop-down.</summary>
	public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
	{
		/// <summary>The column of <paramref name="fieldName"/>, or null.</summary>
		public LookUpColumnInfo this[string fieldName]
		{
			get
			{
				foreach (LookUpColumnInfo column in this)
					if (column.FieldName == fieldName)
						return column;
				return null;
			}
		}

		/// <summary>Adds columns.</summary>
		public void AddRange(LookUpColumnInfo[] columns)
		{
			foreach (LookUpColumnInfo column in columns)
				Add(column);
		}
	}
}
