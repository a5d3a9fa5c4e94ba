namespace BrariVan.Application.Framework.WinForms
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// A list of guided tasks, also looked up by task name.
	/// </summary>
	public class GuidedTaskCollection : Collection<GuidedTask>
	{
		/// <summary>
		/// Gets the task named <paramref name="taskName"/>, or null when there is none.
		/// </summary>
		public GuidedTask this[string taskName]
		{
			get
			{
				foreach (GuidedTask task in this)
				{
					if (task.TaskName == taskName)
					{
						return task;
					}
				}
				return null;
			}
		}
	}
}
