// Stands in for DevExpress XtraTab (TabPageChangedEventArgs).
namespace DevExpress.XtraTab
{
	using System;

	/// <summary>Handles a change of the selected page.</summary>
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	/// <summary>The page selected before and now.</summary>
	public class TabPageChangedEventArgs : EventArgs
	{
		/// <summary>From <paramref name="prevPage"/> to <paramref name="page"/>.</summary>
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
		{
			PrevPage = prevPage;
			Page = page;
		}

		/// <summary>The page selected before.</summary>
		public XtraTabPage PrevPage { get; private set; }

		/// <summary>The page selected now.</summary>
		public XtraTabPage Page { get; private set; }
	}
}
