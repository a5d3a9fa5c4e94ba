/*
 * Defines a check-for-updates command built with no module and no command handler attribute, whose
 * execution only shows a message box with a fixed text. Clone builds a fresh instance and copies
 * the base properties onto it.
 */
using System;
using System.Windows.Forms;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class RunCheckForUpdatesCommand : ApplicationCommand
    {
        private BrariVanForm _parentForm;

        public RunCheckForUpdatesCommand(): base(null)
        {       
        }

        public BrariVanForm ParentForm
        {
            get
            {
                return _parentForm;
            }
            set
            {
                _parentForm = value;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.RunCheckForUpdatesCommand;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        { 
            MessageBox.Show("RunCheckForUpdatesCommand - Waiting for the Monitor Service to implement Check for Updates.");
        }

        /// <summary>
        /// Duplicates this Command Object 
        /// </summary>
        /// <returns>A Copy of the command object.</returns>
        public override object Clone()
        {
            // The clone goes through the parameterless constructor, so it also has a null module.
            RunCheckForUpdatesCommand newCommand = new RunCheckForUpdatesCommand();
            CloneProperties(newCommand);
            return newCommand;
        }
    }
}
