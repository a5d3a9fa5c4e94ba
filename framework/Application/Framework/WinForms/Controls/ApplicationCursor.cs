namespace BrariVan.Application.Framework.WinForms.Controls
{
	using System;
	using System.Windows.Forms;

	/// <summary>Shows a cursor over the whole application until disposed, then restores the previous one.</summary>
	public class ApplicationCursor : IDisposable
	{
		private readonly Cursor _previous;
		private bool _disposed;

		/// <summary>Shows <paramref name="cursor"/>.</summary>
		public ApplicationCursor(Cursor cursor)
		{
			_previous = Cursor.Current;
			Cursor.Current = cursor;
			Application.UseWaitCursor = cursor == Cursors.WaitCursor;
		}

		/// <summary>Restores the previous cursor.</summary>
		public void Dispose()
		{
			if (_disposed)
				return;
			_disposed = true;
			Application.UseWaitCursor = _previous == Cursors.WaitCursor;
			Cursor.Current = _previous;
		}
	}
}
