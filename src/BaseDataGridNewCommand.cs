/*
 * Acts as a grid "new" command that forwards to another create-entity command held in Command,
 * instead of creating an entity itself. Its enabled state mirrors the inner command after that
 * command revalidates, and execution is handed straight to it, so Command has to be assigned
 * before the command is used.
 */
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// New base data command
    /// </summary>
    [CommandHandler("BaseDataGridNew")]
    public class BaseDataGridNewCommand: CreateEntityCommand
    {
        private CreateEntityCommand _command;

        public BaseDataGridNewCommand(ApplicationModule module) : base(module)
        {
        }

        public CreateEntityCommand Command
        {
            get
            {
                return _command;
            }
            set
            {
                _command = value;
            }
        }

        /// <summary>
        /// Duplicates this Command Object 
        /// </summary>
        /// <returns>A duplicate of the command object.</returns>
        public override object Clone()
        {
            BaseDataGridNewCommand newCommand = new BaseDataGridNewCommand(base.Module);
            CloneProperties(newCommand);
            // The clone shares the same inner command object rather than a copy, so both forward
            // to one target.
            newCommand.Command = this.Command;
            return newCommand;
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // With no inner command set, this command stays disabled.
                if (Command != null)
                {                    
                    // The inner command's state is revalidated first so that the Enabled value
                    // read next is current.
                    Command.ValidateCommandState();
                    return Command.Enabled;
                }
                return false;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.NewBaseData;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Command.Execute(sender, args);
        }
    }
}
