/*
 * Modal dialog that asks for a recipient e-mail address, prefilled with the signed-in technician's
 * own address. On load it opens a database session with the current credentials, finds the
 * technician by login name and copies a non-empty e-mail into the text box, which the user can
 * still edit. Button clicks go to handlers that use the base dialog's close and help routines.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class ToAddressDialog : BrariVanDialog
    {
        #region Constructors

        public ToAddressDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public string ToAddress
        {
            get
            {
                return toTextBox.Text;
            }
        }

        #endregion

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // Connect's result replaces session, so the finally block checks the instance the
                // variable last held and closes it if an exception left it open.
                using (session = session.Connect())
                {
                    Technician technician = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianByLogin(session, TDE.Credentials.PrincipalName);
                    // With no matching technician or an empty address, the box keeps its current
                    // text.
                    if (technician != null && !ValueUtility.IsEmptyOrNullString(technician.Email.Address))
                    {
                        toTextBox.Text = technician.Email.Address;
                    }
                }
            }
            finally
            {
                if (session.IsOpen)
                {
                    session.Close();
                }
            }
        }

        private void OnAccept(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void OnHelp(object sender, EventArgs e)
        {
            Help();
        }

        #endregion
    }
}
