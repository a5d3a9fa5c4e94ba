// Stands in for DevExpress Utils (WordWrap).
namespace DevExpress.Utils
{
	/// <summary>Whether text wraps.</summary>
	public enum WordWrap
	{
		/// <summary>The owner's default.</summary>
		Default,
		/// <summary>Wraps.</summary>
		Wrap,
		/// <summary>Does not wrap.</summary>
		NoWrap
	}
}
