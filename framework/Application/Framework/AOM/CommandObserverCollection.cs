namespace BrariVan.Application.Framework.AOM
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Command observers by key (usually the command name).
	/// </summary>
	public class CommandObserverCollection : Dictionary<string, CommandObserver>, IDisposable
	{
		/// <summary>Disposes every observer and empties the collection.</summary>
		public void Dispose()
		{
			foreach (CommandObserver observer in Values)
			{
				observer.Dispose();
			}
			Clear();
		}
	}
}
