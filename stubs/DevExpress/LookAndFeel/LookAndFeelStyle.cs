// Stands in for DevExpress LookAndFeel (LookAndFeelStyle).
namespace DevExpress.LookAndFeel
{
	/// <summary>Paint styles (kept only: the stand-ins paint as WinForms does).</summary>
	public enum LookAndFeelStyle
	{
		/// <summary>Flat.</summary>
		Flat,
		/// <summary>Ultra flat.</summary>
		UltraFlat,
		/// <summary>3D.</summary>
		Style3D,
		/// <summary>Office 2003.</summary>
		Office2003,
		/// <summary>Skinned.</summary>
		Skin
	}
}
