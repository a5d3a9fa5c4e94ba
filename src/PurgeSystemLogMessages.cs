/*
 * Asks for confirmation and then purges the system log messages of the context set in
 * SystemLogContext, storing the purge outcome in Result. PurgeSystemLogEventArgs lets a caller
 * swap the confirmation text for another localized label while the dialog title stays fixed. The
 * command is always enabled but requires administrator authorization, and a No answer marks the
 * execution as cancelled when args are given.
 */
using System.Windows.Forms;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.AOM.Security;
using BrariVan.Application.Framework.WinForms;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class PurgeSystemLogEventArgs : CommandExecutionEventArgs
    {
        /// <summary>
        /// Null means the default confirmation text is used.
        /// </summary>
        private int? _purgeConfirmDialogTextMetadataId;

        public PurgeSystemLogEventArgs(string name) : base(name)
        {
        }

        public int? PurgeConfirmDialogTextMetadataId
        {
            get
            {
                return _purgeConfirmDialogTextMetadataId;
            }
            set
            {
                _purgeConfirmDialogTextMetadataId = value;
            }
        }
    }

    /// <summary>
    /// PurgeSystemLogMessages
    /// </summary> 
    [CommandHandler("PurgeSystemLogMessages")]    
    public sealed class PurgeSystemLogMessagesCommand : ApplicationCommand
    {
        #region Members

        private const int CommonPurgeSystemLogDialogTextMetadataId   = 6127;
        private const int CommonPurgeSystemLogDialogTitleMetadataId = 5095;


        /// <summary>
        /// Passed unchanged to the purge, so it must be assigned before execution to target the
        /// intended log.
        /// </summary>
        private Context _systemLogContext;

        #endregion
       
        #region Properties

        public Context SystemLogContext
        {
            get
            {
                return _systemLogContext;
            }
            set
            {
                _systemLogContext = value;
            }
        }
            
        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.PurgeSystemLogMessages;
            }
        }
        #endregion

        public PurgeSystemLogMessagesCommand(ApplicationModule module) : base(module)
        {                     
        }

        #region ApplicationCommand Members

        public override object Clone()
        {
            PurgeSystemLogMessagesCommand newCommand = new PurgeSystemLogMessagesCommand(this.Module);
            CloneProperties(newCommand);
            return newCommand;
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return true;
            }
        }

        protected override void AuthorizeCommand()
        {
            base.ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The text label starts at the shared default and is replaced only when the args are
            // PurgeSystemLogEventArgs with a value set; plain args or null args keep the default.
            int purgeConfirmDialogTextMetadataId = CommonPurgeSystemLogDialogTextMetadataId;
            PurgeSystemLogEventArgs  systemLogArgs = args as PurgeSystemLogEventArgs;
            if ( systemLogArgs != null)
            {
                if (systemLogArgs.PurgeConfirmDialogTextMetadataId != null)
                {
                    purgeConfirmDialogTextMetadataId = systemLogArgs.PurgeConfirmDialogTextMetadataId.Value;
                }
            }
            // Both texts are looked up by metadata id through the add-in localizer, and the dialog
            // offers Yes and No with a warning icon.
            DialogResult result = TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(purgeConfirmDialogTextMetadataId),
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(CommonPurgeSystemLogDialogTitleMetadataId), 
                                                 MessageBoxButtons.YesNo, 
                                                 MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                // The purge runs only after an explicit Yes; any other dialog result takes the
                // cancel branch.
                this.Result = SystemLogHelper.Purge(_systemLogContext);
            }
            else
            {
                if (args != null)
                {
                    // Setting Cancel tells the caller that nothing was purged.
                    args.Cancel = true;
                }
            }
        }
        #endregion
    }
}
