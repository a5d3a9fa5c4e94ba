// Stands in for DevExpress Utils (HorzAlignment).
namespace DevExpress.Utils
{
	/// <summary>Horizontal alignment of text.</summary>
	public enum HorzAlignment
	{
		/// <summary>The owner's default.</summary>
		Default,
		/// <summary>Left.</summary>
		Near,
		/// <summary>Centre.</summary>
		Center,
		/// <summary>Right.</summary>
		Far
	}
}
