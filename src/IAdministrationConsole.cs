using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Public interface declaration for the administration console.  The purpose of this interface is simply 
    /// to expose certain public properties so that the IConfigurationPanel implementations 
    /// can access them without referencing the actual derived class type.
    /// </summary>
    
    public interface IAdministrationConsole
    {
        /// <summary>
        /// Panels set this when a change only takes effect after a restart.
        /// </summary>
        Boolean NeedRestartForSettingToTakeEffect { get; set; }
        Int32 HelpContextId { get; set; }
        void Help(Int32 helpContextId);
    }
}
