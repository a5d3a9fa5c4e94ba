namespace BrariVan.Utility.Threading
{
	using System;
	using System.Threading;
	using BrariVan.Utility.Common.Logging;

	/// <summary>
	/// Runs an <see cref="IThreadable"/> on a background thread. When the work ends,
	/// <see cref="WorkerThreadFinishedEvent"/> is raised on the thread that started the worker
	/// (the UI thread of a WinForms program, through its synchronization context), or on the
	/// worker's thread when the starting thread has no synchronization context. A terminated
	/// worker raises no event.
	/// </summary>
	public class ThreadWorker
	{
		#region Fields

		private readonly string _name;
		private readonly IThreadable _threadable;
		private ThreadPriority _priority = ThreadPriority.Normal;
		private Thread _thread;
		private SynchronizationContext _context;
		private volatile bool _terminated;

		#endregion

		/// <summary>Creates a worker named <paramref name="name"/> that runs <paramref name="threadable"/>.</summary>
		public ThreadWorker(string name, IThreadable threadable)
		{
			if (threadable == null)
				throw new ArgumentNullException("threadable");
			_name = name;
			_threadable = threadable;
		}

		/// <summary>Raised when the work has ended, unless the worker was terminated.</summary>
		public event EventHandler<ThreadFinishedEventArgs> WorkerThreadFinishedEvent;

		#region Properties

		/// <summary>The name of the worker and its thread.</summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>The priority of the thread; set it before <see cref="StartThread"/>.</summary>
		public ThreadPriority Priority
		{
			get { return _priority; }
			set
			{
				_priority = value;
				if (_thread != null && _thread.IsAlive)
					_thread.Priority = value;
			}
		}

		/// <summary>True while the work runs.</summary>
		public bool IsRunning
		{
			get { return _thread != null && _thread.IsAlive; }
		}

		#endregion

		#region Methods

		/// <summary>Starts the work on a new background thread.</summary>
		public void StartThread()
		{
			if (IsRunning)
				throw new InvalidOperationException("The worker '" + _name + "' is already running.");
			_terminated = false;
			_context = SynchronizationContext.Current;
			_thread = new Thread(ThreadMain);
			_thread.Name = _name;
			_thread.IsBackground = true;
			_thread.Priority = _priority;
			_thread.Start();
		}

		/// <summary>Stops the work by aborting its thread; no finished event follows.</summary>
		public void Terminate()
		{
			_terminated = true;
			Thread thread = _thread;
			if (thread != null && thread.IsAlive && thread != Thread.CurrentThread)
				thread.Abort();
		}

		private void ThreadMain()
		{
			Exception error = null;
			try
			{
				_threadable.Run(this);
			}
			catch (ThreadAbortException)
			{
				Thread.ResetAbort();
				return;
			}
			catch (Exception exception)
			{
				Log.Error(exception, "Thread worker {0} failed.", _name);
				error = exception;
			}
			if (_terminated)
				return;
			ThreadFinishedEventArgs args = new ThreadFinishedEventArgs(error);
			if (_context != null)
				_context.Post(delegate { RaiseFinished(args); }, null);
			else
				RaiseFinished(args);
		}

		private void RaiseFinished(ThreadFinishedEventArgs args)
		{
			EventHandler<ThreadFinishedEventArgs> handler = WorkerThreadFinishedEvent;
			if (!_terminated && handler != null)
				handler(this, args);
		}

		#endregion
	}
}
