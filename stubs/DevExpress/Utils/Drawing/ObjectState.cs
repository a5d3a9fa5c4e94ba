// Stands in for DevExpress Utils.Drawing (ObjectState).
namespace DevExpress.Utils.Drawing
{
	/// <summary>The state an element is painted in.</summary>
	public enum ObjectState
	{
		/// <summary>Normal.</summary>
		Normal,
		/// <summary>Under the mouse.</summary>
		Hot,
		/// <summary>Pressed.</summary>
		Pressed,
		/// <summary>Disabled.</summary>
		Disabled,
		/// <summary>Selected.</summary>
		Selected
	}
}
