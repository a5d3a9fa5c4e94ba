/*
 * Modal dialog that asks for a sender e-mail address in one labeled text box and gives the caller
 * the typed text. Accept, cancel and help clicks go to handlers that pass them to the base
 * dialog's close and help routines.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class FromAddressDialog : BrariVanDialog
    {
        #region Constructors

        public FromAddressDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the box's text as typed, with no trimming or checking here.
        /// </summary>
        public string FromAddress
        {
            get
            {
                return fromTextBox.Text;
            }
        }

        #endregion

        #region Event Handlers

        private void OnAccept(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        /// <summary>
        /// Also handles the form's HelpButtonClicked, whose CancelEventArgs fits this EventArgs
        /// parameter.
        /// </summary>
        private void OnHelp(object sender, EventArgs e)
        {
            Help();
        }

        #endregion
    }
}
