namespace BrariVan.Application.Framework.WinForms
{
	using System;

	/// <summary>
	/// Event data naming the guided task that started or ended.
	/// </summary>
	public class GuidedTaskEventArgs : EventArgs
	{
		private readonly GuidedTask _task;

		/// <summary>Creates the event data.</summary>
		public GuidedTaskEventArgs(GuidedTask task)
		{
			_task = task;
		}

		/// <summary>Gets the task.</summary>
		public GuidedTask Task
		{
			get { return _task; }
		}
	}
}
