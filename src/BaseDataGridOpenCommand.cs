/*
 * Adapts an OpenLookupTableEntityCommand so that a base-data grid can open the entry with the
 * stored id. Enabling succeeds only for a positive id, and that id is handed to the wrapped
 * command before it validates itself. Execution first tries to load the entity through a
 * RetrieveInfoObject method found by reflection. It stores the result as the command's InfoObject
 * and then runs the wrapped command.
 */
using System.Reflection;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Concret Command for opening a BaseData Grid entry
    /// </summary>
    [CommandHandler("BaseDataGridOpen")]
    public class BaseDataGridOpenCommand : ApplicationCommand
    {
        private OpenLookupTableEntityCommand _command;
        private int _entityId;

        public BaseDataGridOpenCommand(ApplicationModule module)
            : base(module)
        {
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
            }
        }

        public OpenLookupTableEntityCommand Command
        {
            get { return _command; }
            set { _command = value; }
        }

        public override object Clone()
        {
            var o = new BaseDataGridOpenCommand(Module);
            CloneProperties(o);
            o.Command = Command;
            return o;
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // An id of 0 or below disables the command without consulting the wrapped one; for
                // example, EntityId = 0 gives false. The id is set before ValidateCommandState so
                // that validation sees the current entry.
                if (Command == null || EntityId <= 0) return false;
                Command.EntityId = EntityId;
                Command.ValidateCommandState();
                return Command.Enabled;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.EditBaseData; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Found by name at run time, so any wrapped command type with a public
            // RetrieveInfoObject taking the id gets its entity loaded here. If there is no such
            // method, the command runs with the InfoObject it already holds.
            MethodInfo method = Command.GetType().GetMethod("RetrieveInfoObject");
            if (method != null)
            {
                object entity = method.Invoke(Command, new object[] { EntityId });
                Command.InfoObject = entity;
            }
            Command.Execute(sender, args);
        }
    }
}
