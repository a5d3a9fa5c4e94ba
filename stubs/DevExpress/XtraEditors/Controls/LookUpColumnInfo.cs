// Stands in for DevExpress XtraEditors (LookUpColumnInfo).
namespace DevExpress.XtraEditors.Controls
{
	/// <summary>A column of a look-up editor's drop-down.</summary>
	public class LookUpColumnInfo
	{
		/// <summary>A column for <paramref name="fieldName"/> headed <paramref name="caption"/>.</summary>
		public LookUpColumnInfo(string fieldName, string caption)
		{
			FieldName = fieldName;
			Caption = caption;
			Visible = true;
		}

		/// <summary>A column for <paramref name="fieldName"/>.</summary>
		public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName)
		{
		}

		/// <summary>The field shown.</summary>
		public string FieldName { get; set; }

		/// <summary>The header.</summary>
		public string Caption { get; set; }

		/// <summary>Whether it shows.</summary>
		public bool Visible { get; set; }

		/// <summary>Width in pixels.</summary>
		public int Width { get; set; }
	}
}
