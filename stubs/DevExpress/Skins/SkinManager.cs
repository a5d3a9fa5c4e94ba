// Stands in for DevExpress Skins (SkinManager).
namespace DevExpress.Skins
{
	/// <summary>Skins of the controls (the stand-ins paint as WinForms does; no skins are registered).</summary>
	public static class SkinManager
	{
		/// <summary>Name of the skin in use.</summary>
		public static string DefaultSkinName { get { return string.Empty; } }
	}
}
