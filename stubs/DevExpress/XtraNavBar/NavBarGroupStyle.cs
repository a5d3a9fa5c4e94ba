// Stands in for DevExpress XtraNavBar (NavBarGroupStyle).
namespace DevExpress.XtraNavBar
{
	/// <summary>How a group lays out its links.</summary>
	public enum NavBarGroupStyle
	{
		/// <summary>The bar's default.</summary>
		Default,
		/// <summary>Large images above text.</summary>
		LargeIconsText,
		/// <summary>Small images before text.</summary>
		SmallIconsText,
		/// <summary>Large images only.</summary>
		LargeIconsList,
		/// <summary>Small images only.</summary>
		SmallIconsList,
		/// <summary>A hosted control.</summary>
		ControlContainer
	}
}
