// Stands in for DevExpress Utils (SuperToolTip).
namespace DevExpress.Utils
{
	using System.Collections.Generic;

	/// <summary>A tool tip of several lines of text.</summary>
	public class SuperToolTip
	{
		/// <summary>The lines.</summary>
		public List<string> Items { get; } = new List<string>();

		/// <summary>The lines joined.</summary>
		public override string ToString()
		{
			return string.Join("\n", Items.ToArray());
		}
	}
}
