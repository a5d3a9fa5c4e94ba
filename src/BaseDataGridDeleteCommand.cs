/*
 * Wraps a DeleteBaseDataCommand so that a base-data grid can delete its selected entry through the
 * application command framework. The grid assigns Command, then EntityId or EntityIDs. The id
 * setters pass their values on to the wrapped command when one is present. Enabling asks the
 * wrapped command to validate its state and also needs a non-negative id. Execution copies the
 * stored id onto the wrapped command again and then delegates to it.
 */
using System.Reflection;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Concret Command for deleting a BaseData Grid
    /// </summary>
    [CommandHandler("BaseDataGridDelete")]
    public class BaseDataGridDeleteCommand : ApplicationCommand
    {
        private DeleteBaseDataCommand _command;
        /// <summary>
        /// Kept locally so that the id survives while Command is null. ExecuteCore copies it onto
        /// the wrapped command again before running.
        /// </summary>
        private int _entityId;

        public BaseDataGridDeleteCommand(ApplicationModule module)
            : base(module)
        {
        }

        public bool SupportsMultiDelete
        {
            get { return _command != null && _command.SupportsMultiDelete; }
        }

        public int[] EntityIDs
        {
            get
            {
                return _command != null ? _command.EntityIDs : null;
            }
            set
            {
                // With no wrapped command the array is dropped, and the getter returns null.
                if (_command != null)
                    _command.EntityIDs = value;
            }
        }

        public int EntityId
        {
            get
            {
                return _entityId;
            }
            set
            {
                _entityId = value;
                if (_command != null)
                    _command.EntityId = value;
            }
        }

        public DeleteBaseDataCommand Command
        {
            get { return _command; }
            set { _command = value; }
        }

        public override object Clone()
        {
            var o = new BaseDataGridDeleteCommand(Module);
            CloneProperties(o);
            // The clone shares the same wrapped command instance. Command is set before EntityId,
            // so the id setter also forwards the id to that command.
            o.Command = Command;
            o.EntityId = EntityId;
            return o;
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                if (Command == null) return false;
                Command.ValidateCommandState();
                // Any id from 0 upward passes. For example, _entityId = -1 gives false even when
                // the wrapped command reports Enabled.
                return Command.Enabled && _entityId > -1;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.DeleteBaseData; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Reapplied because Command may have been assigned after EntityId, and the setter only
            // forwards when a command is present.
            Command.EntityId = EntityId;
            Command.Execute(sender, args);
        }
    }
}
