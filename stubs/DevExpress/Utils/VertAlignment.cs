// Stands in for DevExpress Utils (VertAlignment).
namespace DevExpress.Utils
{
	/// <summary>Vertical alignment of text.</summary>
	public enum VertAlignment
	{
		/// <summary>The owner's default.</summary>
		Default,
		/// <summary>Top.</summary>
		Top,
		/// <summary>Middle.</summary>
		Center,
		/// <summary>Bottom.</summary>
		Bottom
	}
}
