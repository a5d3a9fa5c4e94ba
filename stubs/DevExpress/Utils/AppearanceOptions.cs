// Stands in for DevExpress Utils (AppearanceOptions).
namespace DevExpress.Utils
{
	/// <summary>Which settings of an appearance are in use.</summary>
	public class AppearanceOptions
	{
		/// <summary>The back colour is used.</summary>
		public bool UseBackColor { get; set; }

		/// <summary>The fore colour is used.</summary>
		public bool UseForeColor { get; set; }

		/// <summary>The font is used.</summary>
		public bool UseFont { get; set; }

		/// <summary>The text options are used.</summary>
		public bool UseTextOptions { get; set; }
	}
}
