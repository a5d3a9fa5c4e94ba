namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;
	using BrariVan.Application.Framework.WinForms.Controls;

	/// <summary>Shows the wait cursor until disposed: <c>using (new WaitCursor()) { … }</c>.</summary>
	public class WaitCursor : ApplicationCursor
	{
		/// <summary>Shows the wait cursor.</summary>
		public WaitCursor()
			: base(Cursors.WaitCursor)
		{
		}
	}
}
