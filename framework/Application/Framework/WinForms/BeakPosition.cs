namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>
	/// Where on a guided step balloon its beak (the point towards the anchor) sits.
	/// </summary>
	public enum BeakPosition
	{
		/// <summary>Top edge, left.</summary>
		TopLeft,
		/// <summary>Same as <see cref="TopLeft"/>.</summary>
		UpperLeft = TopLeft,
		/// <summary>Top edge, middle.</summary>
		TopCenter,
		/// <summary>Top edge, right.</summary>
		TopRight,
		/// <summary>Left edge, top.</summary>
		LeftTop,
		/// <summary>Left edge, middle.</summary>
		Left,
		/// <summary>Left edge, bottom.</summary>
		LeftBottom,
		/// <summary>Right edge, middle.</summary>
		RightCenter,
		/// <summary>Same as <see cref="RightCenter"/>.</summary>
		Right = RightCenter,
		/// <summary>Bottom edge, left.</summary>
		BottomLeft,
		/// <summary>Bottom edge, middle.</summary>
		BottomCenter,
		/// <summary>Same as <see cref="BottomCenter"/>.</summary>
		South = BottomCenter,
		/// <summary>Bottom edge, right.</summary>
		BottomRight,
		/// <summary>No beak: the balloon is centred on the anchor point.</summary>
		Center
	}
}
