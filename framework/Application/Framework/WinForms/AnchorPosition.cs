namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>
	/// The point of the anchor control a guided step balloon is placed at.
	/// </summary>
	public enum AnchorPosition
	{
		/// <summary>The top left corner.</summary>
		TopLeft,
		/// <summary>The middle of the top edge.</summary>
		TopCenter,
		/// <summary>The middle of the left edge.</summary>
		CenterLeft,
		/// <summary>Same as <see cref="CenterLeft"/>.</summary>
		Left = CenterLeft,
		/// <summary>The centre.</summary>
		Center,
		/// <summary>The centre of the upper left quarter.</summary>
		CenterUL,
		/// <summary>The middle of the right edge.</summary>
		MiddleRight,
		/// <summary>The bottom left corner.</summary>
		BottomLeft,
		/// <summary>The middle of the bottom edge.</summary>
		BottomCenter,
		/// <summary>Same as <see cref="BottomCenter"/>.</summary>
		Bottom = BottomCenter,
		/// <summary>The bottom right corner, where the control ends.</summary>
		End
	}
}
