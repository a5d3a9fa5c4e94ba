// Stands in for DevExpress Utils (DefaultBoolean).
namespace DevExpress.Utils
{
	/// <summary>A three-state boolean: default, true or false.</summary>
	public enum DefaultBoolean
	{
		/// <summary>True.</summary>
		True,
		/// <summary>False.</summary>
		False,
		/// <summary>The owner's default.</summary>
		Default
	}
}
