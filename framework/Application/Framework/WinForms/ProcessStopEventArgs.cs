namespace BrariVan.Application.Framework.WinForms
{
	using System;

	/// <summary>Data of a wizard page's ProcessStopped event: whether the wizard moves on to the next page.</summary>
	public class ProcessStopEventArgs : EventArgs
	{
		private readonly bool _moveToTheNextPage;

		/// <summary>Creates the event data.</summary>
		public ProcessStopEventArgs(bool moveToTheNextPage)
		{
			_moveToTheNextPage = moveToTheNextPage;
		}

		/// <summary>True when the wizard goes on to the next page.</summary>
		public bool MoveToTheNextPage
		{
			get { return _moveToTheNextPage; }
		}
	}
}
