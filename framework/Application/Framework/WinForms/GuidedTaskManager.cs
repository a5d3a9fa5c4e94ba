namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.AOM.WinForms;
	using BrariVan.Application.Framework.Validation;

	/// <summary>
	/// Runs one guided task at a time: each step is registered with its host, which shows where the
	/// step's balloon goes and completes the step (<see cref="CompleteCurrentStep()"/>); the task then
	/// moves to its next step, on the host the previous one named, until the last step completes.
	/// </summary>
	public sealed class GuidedTaskManager
	{
		#region Fields

		private static readonly GuidedTaskManager _instance = new GuidedTaskManager();

		private GuidedTask _currentTask;
		private LinkedListNode<GuidedStep> _currentNode;
		private IGuidedStepHost _currentHost;
		private Form _targetForm;
		private readonly StepBalloon _balloon = new StepBalloon();

		#endregion

		private GuidedTaskManager()
		{
		}

		#region Events

		/// <summary>Raised when a task starts.</summary>
		public event EventHandler<GuidedTaskEventArgs> TaskStarted;

		/// <summary>
		/// Raised when a task ends, completed or cancelled (see <see cref="GuidedTask.IsCompleted"/>).
		/// </summary>
		public event EventHandler<GuidedTaskEventArgs> TaskCompleted;

		/// <summary>Raised before a balloon is shown so a host can place it.</summary>
		public event EventHandler<CustomBalloonLocationEventArgs> CustomBalloonLocation;

		#endregion

		#region Properties

		/// <summary>Gets the manager.</summary>
		public static GuidedTaskManager Instance
		{
			get { return _instance; }
		}

		/// <summary>Gets the running task, or null.</summary>
		public GuidedTask CurrentTask
		{
			get { return _currentTask; }
		}

		/// <summary>Gets the current step of the running task, or null when no task runs.</summary>
		public GuidedStep CurrentStep
		{
			get { return _currentNode == null ? null : _currentNode.Value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Starts <paramref name="task"/> at its first step on <paramref name="host"/>; a running task
		/// is cancelled first.
		/// </summary>
		public void ExecuteTask(GuidedTask task, IGuidedStepHost host)
		{
			Guard.NotNull(task, "task");

			if (_currentTask != null)
			{
				CancelCurrentTask();
			}

			_currentTask = task;
			_currentNode = task.Steps.First;
			OnTaskEvent(TaskStarted, task);

			if (_currentNode == null)
			{
				EndTask(true);
				return;
			}

			StartStep(host);
		}

		/// <summary>
		/// Completes the current step; the next step goes to the host the current one names.
		/// </summary>
		public void CompleteCurrentStep()
		{
			CompleteCurrentStep(null);
		}

		/// <summary>
		/// Completes the current step; the next step goes to the host the current one names, else to
		/// <paramref name="nextHost"/>, else to the current host. After the last step the task is completed.
		/// </summary>
		public void CompleteCurrentStep(IGuidedStepHost nextHost)
		{
			if (_currentNode == null)
			{
				return;
			}

			IGuidedStepHost host = LeaveStep() ?? nextHost ?? _currentHost;
			_currentNode = _currentNode.Next;

			if (_currentNode == null)
			{
				EndTask(true);
			}
			else
			{
				StartStep(host);
			}
		}

		/// <summary>
		/// Stops the running task without completing it.
		/// </summary>
		public void CancelCurrentTask()
		{
			if (_currentTask == null)
			{
				return;
			}

			if (_currentNode != null)
			{
				LeaveStep();
			}
			EndTask(false);
		}

		/// <summary>
		/// Stops watching the form of the current step; closing it no longer cancels the task.
		/// </summary>
		public void DetachTargetForm()
		{
			if (_targetForm != null)
			{
				_targetForm.FormClosed -= TargetForm_FormClosed;
				_targetForm = null;
			}
		}

		private void StartStep(IGuidedStepHost host)
		{
			GuidedStep step = _currentNode.Value;
			_currentHost = host;

			// The host's window is watched before the host registers, so a host may detach it
			// (DetachTargetForm) when its own closing completes the step.
			AttachTargetForm(host);
			BalloonDescriptor descriptor = null;
			if (host != null)
			{
				descriptor = host.RegisterStepHandlers(step);
			}

			// The step may have been completed while its handlers were registered.
			if (_currentNode == null || _currentNode.Value != step)
			{
				return;
			}

			ShowBalloon(step, descriptor);
			if (host != null)
			{
				host.PerformStep(step);
			}
		}

		private IGuidedStepHost LeaveStep()
		{
			GuidedStep step = _currentNode.Value;
			HideBalloon();
			DetachTargetForm();
			return _currentHost == null ? null : _currentHost.UnregisterStepHandlers(step);
		}

		private void EndTask(bool completed)
		{
			GuidedTask task = _currentTask;
			if (completed)
			{
				task.IsCompleted = true;
			}

			_currentTask = null;
			_currentNode = null;
			_currentHost = null;
			OnTaskEvent(TaskCompleted, task);
		}

		private void AttachTargetForm(IGuidedStepHost host)
		{
			Form form = host as Form;
			if (form == null && host is Control)
			{
				form = ((Control)host).FindForm();
			}

			if (form != null)
			{
				_targetForm = form;
				_targetForm.FormClosed += TargetForm_FormClosed;
			}
		}

		private void TargetForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing the window the step is shown in abandons the task.
			DetachTargetForm();
			CancelCurrentTask();
		}

		private void ShowBalloon(GuidedStep step, BalloonDescriptor descriptor)
		{
			if (descriptor == null || descriptor.AnchorControl == null)
			{
				return;
			}

			Point? point = descriptor.GetScreenPoint();
			if (point == null)
			{
				return;
			}

			CustomBalloonLocationEventArgs args = new CustomBalloonLocationEventArgs(step, point.Value);
			EventHandler<CustomBalloonLocationEventArgs> handler = CustomBalloonLocation;
			if (handler != null)
			{
				handler(this, args);
			}

			_balloon.Show(descriptor.AnchorControl, TDE.GetLabel(step.HeaderMetadataId), TDE.GetLabel(step.BodyMetadataId), args.AnchorPoint);
		}

		private void HideBalloon()
		{
			_balloon.Hide();
		}

		private void OnTaskEvent(EventHandler<GuidedTaskEventArgs> handler, GuidedTask task)
		{
			if (handler != null)
			{
				handler(this, new GuidedTaskEventArgs(task));
			}
		}

		#endregion
	}
}
