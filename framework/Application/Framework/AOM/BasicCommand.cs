namespace BrariVan.Application.Framework.AOM
{
	using System;

	/// <summary>
	/// A named command with an enabled and a visible state that observers follow
	/// (<see cref="CommandObserver"/>), and executing/executed events around <see cref="ExecuteCore"/>.
	/// </summary>
	public class BasicCommand : ICloneable
	{
		#region Fields

		private string _name;
		private bool _enabled = true;
		private bool _visible = true;

		#endregion

		/// <summary>Creates a command named <paramref name="name"/>.</summary>
		public BasicCommand(string name)
		{
			_name = name;
		}

		#region Events

		/// <summary>Raised before the command runs; setting Cancel stops it.</summary>
		public event EventHandler<CommandExecutionEventArgs> CommandExecuting;

		/// <summary>Raised after the command ran and was not cancelled.</summary>
		public event EventHandler<CommandExecutionEventArgs> CommandExecuted;

		/// <summary>Raised when <see cref="Enabled"/> or <see cref="Visible"/> changes.</summary>
		public event EventHandler StateChanged;

		#endregion

		#region Properties

		/// <summary>Gets the command name.</summary>
		public string Name
		{
			get { return _name; }
			protected set { _name = value; }
		}

		/// <summary>Gets or sets whether the command can run now.</summary>
		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled != value)
				{
					_enabled = value;
					OnStateChanged();
				}
			}
		}

		/// <summary>Gets or sets whether the command's items are shown.</summary>
		public bool Visible
		{
			get { return _visible; }
			set
			{
				if (_visible != value)
				{
					_visible = value;
					OnStateChanged();
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>Runs the command without event data.</summary>
		public void Execute(object sender)
		{
			Execute(sender, null);
		}

		/// <summary>
		/// Runs the command: <see cref="CanExecute"/>, <see cref="CommandExecuting"/> (may cancel),
		/// <see cref="ExecuteCore"/>, then <see cref="CommandExecuted"/> unless cancelled.
		/// <see cref="ExecuteCore"/> gets <paramref name="args"/>, or new arguments when it is null.
		/// </summary>
		public void Execute(object sender, CommandExecutionEventArgs args)
		{
			CommandExecutionEventArgs eventArgs = args ?? new CommandExecutionEventArgs(Name);

			if (!CanExecute())
			{
				eventArgs.Cancel = true;
				return;
			}

			EventHandler<CommandExecutionEventArgs> executing = CommandExecuting;
			if (executing != null)
			{
				executing(sender, eventArgs);
				if (eventArgs.Cancel)
				{
					return;
				}
			}

			if (!RunCore(sender, eventArgs) || eventArgs.Cancel)
			{
				return;
			}

			EventHandler<CommandExecutionEventArgs> executed = CommandExecuted;
			if (executed != null)
			{
				executed(sender, eventArgs);
			}
		}

		/// <summary>Checks that the command may run now; false stops it quietly or after a message.</summary>
		protected virtual bool CanExecute()
		{
			return true;
		}

		/// <summary>Runs <see cref="ExecuteCore"/>; false when it failed.</summary>
		protected virtual bool RunCore(object sender, CommandExecutionEventArgs args)
		{
			ExecuteCore(sender, args);
			return true;
		}

		/// <summary>The command's work; a basic command has none.</summary>
		protected virtual void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
		}

		/// <summary>Raises <see cref="StateChanged"/>.</summary>
		protected virtual void OnStateChanged()
		{
			EventHandler handler = StateChanged;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>Copies the command.</summary>
		public virtual object Clone()
		{
			BasicCommand clone = new BasicCommand(_name);
			clone._enabled = _enabled;
			clone._visible = _visible;
			return clone;
		}

		/// <summary>Returns the name.</summary>
		public override string ToString()
		{
			return _name;
		}

		#endregion
	}
}
