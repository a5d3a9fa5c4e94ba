// Stands in for DevExpress XtraEditors (BorderStyles).
namespace DevExpress.XtraEditors.Controls
{
	/// <summary>Border styles of DevExpress controls.</summary>
	public enum BorderStyles
	{
		/// <summary>No border.</summary>
		NoBorder,
		/// <summary>Simple line.</summary>
		Simple,
		/// <summary>Flat.</summary>
		Flat,
		/// <summary>3D.</summary>
		Style3D,
		/// <summary>Ultra flat.</summary>
		UltraFlat,
		/// <summary>Heavy line.</summary>
		HotFlat,
		/// <summary>Office 2003.</summary>
		Office2003,
		/// <summary>The owner's default.</summary>
		Default
	}
}
