namespace BrariVan.Application.Framework.AOM
{
	using System;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM.Helpers;
	using BrariVan.Application.Framework.AOM.Security;
	using BrariVan.Core.Licensing;
	using BrariVan.Core.Security;
	using BrariVan.Framework.ErrorHandling;

	/// <summary>
	/// A command of an <see cref="ApplicationModule"/>, named by its <see cref="CommandHandlerAttribute"/>.
	/// <see cref="BasicCommand.Execute(object, CommandExecutionEventArgs)"/> first runs
	/// <see cref="AuthorizeCommand"/>: a failing Validate… call shows its message and stops the command.
	/// The command runs only while <see cref="IsEnablingPrerequisiteMet"/>; an error in
	/// <see cref="BasicCommand.ExecuteCore"/> is shown with the command's <see cref="ErrorCode"/>.
	/// </summary>
	public abstract class ApplicationCommand : BasicCommand
	{
		#region Fields

		private readonly ApplicationModule _module;

		#endregion

		/// <summary>Creates a command that belongs to no module.</summary>
		protected ApplicationCommand()
			: this(null)
		{
		}

		/// <summary>Creates a command of <paramref name="module"/>.</summary>
		protected ApplicationCommand(ApplicationModule module)
			: base(null)
		{
			_module = module;
			Name = CommandNameHelper.GetCommandName(GetType()) ?? GetType().Name;
		}

		#region Properties

		/// <summary>Gets the module the command belongs to.</summary>
		public ApplicationModule Module
		{
			get { return _module; }
		}

		/// <summary>Gets or sets the window (explorer or editor) the command works for.</summary>
		public object ApplicationWindow { get; set; }

		/// <summary>Gets or sets the input of the command.</summary>
		public object Data { get; set; }

		/// <summary>Gets or sets what the command produced.</summary>
		public object Result { get; set; }

		/// <summary>Gets the code errors of this command are reported with.</summary>
		protected virtual ErrorCode ErrorCode
		{
			get { return CommandErrorCode.ExecutionFailed; }
		}

		/// <summary>Gets whether what the command needs (a selection, a state, …) is there.</summary>
		protected virtual bool IsEnablingPrerequisiteMet
		{
			get { return true; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets <see cref="BasicCommand.Enabled"/> from the prerequisites and the authorization (no message).
		/// </summary>
		public void ValidateCommandState()
		{
			bool enabled = IsEnablingPrerequisiteMet;
			if (enabled)
			{
				try
				{
					AuthorizeCommand();
				}
				catch (CommandAuthorizationException)
				{
					enabled = false;
				}
			}
			Enabled = enabled;
		}

		/// <summary>
		/// Checks the technician may run the command by calling the Validate… methods; the default allows it.
		/// </summary>
		protected virtual void AuthorizeCommand()
		{
		}

		/// <summary>Stops the command unless the technician is an administrator.</summary>
		protected void ValidateAdministratorAuthorization()
		{
			if (!TDE.Security.IsAdministrator())
			{
				throw new CommandAuthorizationException(CommandErrorCode.AdministratorRequired.FormatMessage());
			}
		}

		/// <summary>Stops the command unless the technician is an administrator or may run <paramref name="operation"/>.</summary>
		protected void ValidateAdministratorAuthorizationOrOperation(SecurableOperation operation)
		{
			if (!TDE.Security.IsAdministrator() && !TDE.Security.IsAuthorizedForExecution(operation))
			{
				throw new CommandAuthorizationException(CommandErrorCode.NotAuthorized.FormatMessage(operation));
			}
		}

		/// <summary>Stops the command unless the technician may run <paramref name="operation"/>.</summary>
		protected void ValidateExecutionAuthorization(SecurableOperation operation)
		{
			if (!TDE.Security.IsAuthorizedForExecution(operation))
			{
				throw new CommandAuthorizationException(CommandErrorCode.NotAuthorized.FormatMessage(operation));
			}
		}

		/// <summary>Stops the command unless the licence includes <paramref name="item"/>.</summary>
		protected void ValidateLicense(LicenseItemName item)
		{
			if (!TDE.Licensing.IsItemLicensed(item))
			{
				throw new CommandAuthorizationException(CommandErrorCode.NotLicensed.FormatMessage(item));
			}
		}

		/// <summary>Runs the authorization; a failure shows its message.</summary>
		protected override bool CanExecute()
		{
			if (!IsEnablingPrerequisiteMet)
			{
				return false;
			}

			try
			{
				AuthorizeCommand();
				return true;
			}
			catch (CommandAuthorizationException validation)
			{
				TDE.ShowDialog(validation.Message, Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
		}

		/// <summary>Runs the command's work; an error is shown and fails the command.</summary>
		protected override bool RunCore(object sender, CommandExecutionEventArgs args)
		{
			try
			{
				ExecuteCore(sender, args);
				return true;
			}
			catch (CommandAuthorizationException validation)
			{
				TDE.ShowDialog(validation.Message, Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception error)
			{
				TDE.ShowErrorDialog(error, ErrorCode);
			}

			if (args != null)
			{
				args.Cancel = true;
			}
			return false;
		}

		/// <summary>Copies the state of this command to <paramref name="command"/>.</summary>
		protected virtual void CloneProperties(ApplicationCommand command)
		{
			command.Enabled = Enabled;
			command.Visible = Visible;
			command.ApplicationWindow = ApplicationWindow;
			command.Data = Data;
		}

		/// <summary>Copies the command.</summary>
		public override object Clone()
		{
			ApplicationCommand clone = (ApplicationCommand)MemberwiseClone();
			CloneProperties(clone);
			return clone;
		}

		#endregion
	}
}
