namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>
	/// One step of a <see cref="GuidedTask"/>: a name and the metadata ids of its caption and of
	/// its balloon's header and body.
	/// </summary>
	public class GuidedStep
	{
		private readonly GuidedTask _task;
		private readonly string _name;
		private readonly int _metadataId;
		private readonly int _headerMetadataId;
		private readonly int _bodyMetadataId;

		/// <summary>
		/// Creates a step of <paramref name="task"/>; the caller adds it to the task's steps.
		/// </summary>
		public GuidedStep(GuidedTask task, string name, int metadataId, int headerMetadataId, int bodyMetadataId)
		{
			_task = task;
			_name = name;
			_metadataId = metadataId;
			_headerMetadataId = headerMetadataId;
			_bodyMetadataId = bodyMetadataId;
		}

		/// <summary>Gets the task the step belongs to.</summary>
		public GuidedTask Task
		{
			get { return _task; }
		}

		/// <summary>Gets the step name.</summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>Gets "TaskName.StepName", the name hosts switch on.</summary>
		public string FullName
		{
			get { return _task == null ? _name : _task.TaskName + "." + _name; }
		}

		/// <summary>Gets the metadata id of the step caption.</summary>
		public int MetadataId
		{
			get { return _metadataId; }
		}

		/// <summary>Gets the metadata id of the balloon header.</summary>
		public int HeaderMetadataId
		{
			get { return _headerMetadataId; }
		}

		/// <summary>Gets the metadata id of the balloon body.</summary>
		public int BodyMetadataId
		{
			get { return _bodyMetadataId; }
		}

		/// <summary>
		/// Gets or sets whether the user may complete the step by hand (from the balloon).
		/// </summary>
		public bool AllowManualCompletion { get; set; }

		/// <summary>Copies the step into another task.</summary>
		internal GuidedStep CloneFor(GuidedTask task)
		{
			GuidedStep step = new GuidedStep(task, _name, _metadataId, _headerMetadataId, _bodyMetadataId);
			step.AllowManualCompletion = AllowManualCompletion;
			return step;
		}
	}
}
