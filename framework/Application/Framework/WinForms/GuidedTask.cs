namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A guided task: named steps the user follows in order, shown by the <see cref="GuidedTaskManager"/>.
	/// </summary>
	public class GuidedTask : ICloneable
	{
		private readonly string _taskName;
		private readonly int _captionMetadataId;
		private readonly LinkedList<GuidedStep> _steps = new LinkedList<GuidedStep>();

		/// <summary>
		/// Creates a task with no steps.
		/// </summary>
		public GuidedTask(string taskName, int captionMetadataId)
		{
			_taskName = taskName;
			_captionMetadataId = captionMetadataId;
		}

		/// <summary>Gets the task name.</summary>
		public string TaskName
		{
			get { return _taskName; }
		}

		/// <summary>Gets the metadata id of the task caption.</summary>
		public int CaptionMetadataId
		{
			get { return _captionMetadataId; }
		}

		/// <summary>Gets the steps in the order the user follows them.</summary>
		public LinkedList<GuidedStep> Steps
		{
			get { return _steps; }
		}

		/// <summary>Gets or sets whether the user has completed the task.</summary>
		public bool IsCompleted { get; set; }

		/// <summary>Gets or sets whether the task is marked as new in task lists.</summary>
		public bool IsNew { get; set; }

		/// <summary>
		/// Copies the task with its flags and steps; the copied steps belong to the copy.
		/// </summary>
		public object Clone()
		{
			GuidedTask clone = new GuidedTask(_taskName, _captionMetadataId);
			clone.IsCompleted = IsCompleted;
			clone.IsNew = IsNew;
			foreach (GuidedStep step in _steps)
			{
				clone._steps.AddLast(step.CloneFor(clone));
			}
			return clone;
		}
	}
}
