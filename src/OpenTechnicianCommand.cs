/*
 * Opens a technician chosen from the search-results combo box in a modal TechnicianDialog for
 * editing, after checking for administrator rights. ExecuteCore turns the selected TechnicianInfo
 * into a full Technician and shows a not-found message if that yields null. Otherwise it shows the
 * dialog. On OK it re-reads the info object by the technician's id into ModifiedInfoObject, and on
 * any other result it marks the execution args cancelled.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{   
    /// <summary>
    /// A class representing the command used by the menu item "Open Technician" present in the 
    /// context menu of the search results combobox.
    /// </summary>
    [CommandHandler("OpenTechnician")]
    public sealed class OpenTechnicianCommand : ComboBoxOpenEntityCommand<TechnicianInfo, Technician>
    {   
        #region Constructors  
      
        public OpenTechnicianCommand(ApplicationModule module) : base(module) { }
        
        #endregion
        
        #region Properties
        
        public TechnicianInfo TechnicianInfo
        {
            get
            {
                return InfoObject;
            }

            set
            {
                InfoObject = value;
            }
        }        
       
        #endregion

        #region Cloneable Members

        /// <summary>
        /// Only the base ApplicationCommand properties are copied, which covers all of this
        /// command's state because the class declares no fields of its own.
        /// </summary>
        public override object Clone()
        {
            OpenTechnicianCommand command = new OpenTechnicianCommand(this.Module);

            CloneProperties(command); //this clones ApplicationCommand properties

            return command;
        }

        #endregion //Cloneable Members

        #region ApplicationCommand Overrides

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.OpenTechnician;
            }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A null technician means the selected entry could not be turned into a full object,
            // so the user gets a message and the command stops there.
            Technician technician = RetrieveBOMObject(TechnicianInfo);

            if (technician == null)
            {
                // display message : "no longer exists, inactive or is not visible"
                DisplayItemNotInLookupTableMessage(TechnicianInfo.Name, 2756);
                return;
            }

            DialogResult dialogResult = DialogResult.None;
            // The result is captured inside the using block, so the dialog is disposed before the
            // result is read below.
            using (TechnicianDialog dialog = new TechnicianDialog(technician, EditableObjectChangeType.Modified))
            {   
                dialogResult = dialog.ShowDialog();
            }

            if (dialogResult == DialogResult.OK)
            {                
                ModifiedInfoObject = RetrieveInfoObject(technician.Id);
            }
            else
            {
                // args can be null, so cancellation is flagged only when an args object is
                // present.
                if (args != null)
                {
                    args.Cancel = true;
                }
            }            
        }

        /// <summary>
        /// Both lookups go to the administration service with the caller's session instead of a
        /// local cache.
        /// </summary>
        protected override TechnicianInfo GetInfoObject(DBSession dbSession, int id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(dbSession, id);
        }

        protected override Technician GetBOMObject(DBSession dbSession, TechnicianInfo tInfoObject)
        {            
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, tInfoObject);
        }
        
        #endregion
    }
}
