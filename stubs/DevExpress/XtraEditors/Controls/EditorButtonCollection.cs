// Stands in for DevExpress XtraEditors (EditorButtonCollection).
namespace DevExpress.XtraEditors.Controls
{
	using System.Collections.ObjectModel;

	/// <summary>The buttons of a button editor.</summary>
	public class EditorButtonCollection : Collection<EditorButton>
	{
		/// <summary>Adds buttons.</summary>
		public void AddRange(EditorButton[] buttons)
		{
			foreach (EditorButton button in buttons)
				Add(button);
		}
	}
}
