// Stands in for DevExpress XtraTab (TabPageImagePosition).
namespace DevExpress.XtraTab
{
	/// <summary>Where a tab's image shows.</summary>
	public enum TabPageImagePosition
	{
		/// <summary>No image.</summary>
		None,
		/// <summary>Before the text.</summary>
		Near,
		/// <summary>After the text.</summary>
		Far,
		/// <summary>Centred.</summary>
		Center
	}
}
