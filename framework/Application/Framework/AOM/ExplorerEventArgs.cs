namespace BrariVan.Application.Framework.AOM
{
	using System;

	/// <summary>
	/// Event data naming an explorer (e.g. the one about to become active).
	/// </summary>
	public class ExplorerEventArgs : EventArgs
	{
		private readonly IExplorer _explorer;

		/// <summary>Creates the event data.</summary>
		public ExplorerEventArgs(IExplorer explorer)
		{
			_explorer = explorer;
		}

		/// <summary>Gets the explorer.</summary>
		public IExplorer Explorer
		{
			get { return _explorer; }
		}
	}
}
