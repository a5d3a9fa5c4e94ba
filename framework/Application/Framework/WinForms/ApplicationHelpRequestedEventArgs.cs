namespace BrariVan.Application.Framework.WinForms
{
	using System;

	/// <summary>Data of <see cref="BrariVanForm.ApplicationHelpRequested"/>: the help topic asked for.</summary>
	public class ApplicationHelpRequestedEventArgs : EventArgs
	{
		private readonly int _contextSensitiveHelpMapId;

		/// <summary>Creates the event data for help topic <paramref name="contextSensitiveHelpMapId"/>.</summary>
		public ApplicationHelpRequestedEventArgs(int contextSensitiveHelpMapId)
		{
			_contextSensitiveHelpMapId = contextSensitiveHelpMapId;
		}

		/// <summary>The help map id of the form or panel that asked for help.</summary>
		public int ContextSensitiveHelpMapId
		{
			get { return _contextSensitiveHelpMapId; }
		}
	}
}
