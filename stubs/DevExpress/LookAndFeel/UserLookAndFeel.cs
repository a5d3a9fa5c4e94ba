// Stands in for DevExpress LookAndFeel (UserLookAndFeel).
namespace DevExpress.LookAndFeel
{
	/// <summary>A control's paint style settings (kept only).</summary>
	public class UserLookAndFeel
	{
		/// <summary>The paint style.</summary>
		public LookAndFeelStyle Style { get; set; }

		/// <summary>Use the Windows XP theme.</summary>
		public bool UseWindowsXPTheme { get; set; }
	}
}
