/*
 * Opens the notification template editor for one template, looked up by name and recipient type in
 * the notification template configuration. The caller passes everything through
 * OpenNotificationTemplateCommandEventArgs, including an optional database session; a supplied
 * session is used and left open, while without one the command opens its own from the current
 * credentials and closes it afterwards. Only administrators are authorized.
 */
using System;
using System.Windows.Forms;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.ServiceDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("OpenNofiticationTemplate")]
    public sealed class OpenNotificationTemplateCommand : ApplicationCommand
    {
        #region Constructors
        
        public OpenNotificationTemplateCommand()
        {
        }

        #endregion

        #region ApplicationCommand Members
        
        public override object Clone()
        {
            OpenNotificationTemplateCommand newCommand = new OpenNotificationTemplateCommand();
            CloneProperties(newCommand);
            return newCommand;
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.OpenNotificationTemplate;
            }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
			// Execution requires this args type; any other args make the cast throw before a
			// session is opened.
			OpenNotificationTemplateCommandEventArgs eventArgs = (OpenNotificationTemplateCommandEventArgs)args;
			Template template;
			DBSession dbSession = eventArgs.DBSession != null ? eventArgs.DBSession : DBSession.OpenNew(TDE.Credentials);
			try
			{
				NotificationTemplateConfiguration configuration =
					BrariVan.Business.Administration.Administration.ConfigurationManager.GetNotificationTemplateConfiguration(dbSession);
				template = configuration.GetTemplate(eventArgs.TemplateName, eventArgs.RecipientType);
				NotificationTemplateDialog notificationTemplateDialog;
				// Only a caller-supplied session is handed to the dialog; when the command owns
				// the session, the dialog is built without one and that session is closed once the
				// dialog returns.
				if (eventArgs.DBSession == null)
				{
					notificationTemplateDialog = new NotificationTemplateDialog(template, eventArgs.DialogCaptionMetadataId,
						eventArgs.DescriptionMetadataId, eventArgs.HelpContextId);
				}
				else
				{
					notificationTemplateDialog = new NotificationTemplateDialog(eventArgs.DBSession, template,
						eventArgs.DialogCaptionMetadataId, eventArgs.DescriptionMetadataId, eventArgs.HelpContextId);
				}

				notificationTemplateDialog.ShowDialog();
			}
			finally
			{
				// The session is closed only when this command opened it, so a caller's session
				// stays usable after the call.
				if (eventArgs.DBSession == null)
				{
					dbSession.Close();
				}
			}
        }
        #endregion
    }

	/// <summary>
	/// Carries the inputs for the template dialog; it is created with an empty command name and
	/// every value is set through properties.
	/// </summary>
	public class OpenNotificationTemplateCommandEventArgs : CommandExecutionEventArgs
    {
		private const int EmptyHelpContextId = -1;

		private DBSession _dbSession;
		private string _templateName;
		private RecipientType _recipientType;
		private int _descriptionMetadataId;
		private int _dialogCaptionMetadataId;
		/// <summary>
		/// The help context id defaults to -1 when the caller sets none, while both metadata ids
		/// default to 0.
		/// </summary>
		private int _helpContextId = EmptyHelpContextId;

		public OpenNotificationTemplateCommandEventArgs() : base(String.Empty)
		{
		}

		public DBSession DBSession
		{
			get { return _dbSession; }
			set { _dbSession = value; }
		}

		public int DialogCaptionMetadataId
        {
			get { return _dialogCaptionMetadataId; }
			set { _dialogCaptionMetadataId = value; }
        }
		
		public RecipientType RecipientType
		{
			get { return _recipientType; }
			set { _recipientType = value; }
		}

		public string TemplateName
		{
			get { return _templateName; }
			set { _templateName = value; }
		}

		public int DescriptionMetadataId
        {
			get { return _descriptionMetadataId; }
			set { _descriptionMetadataId = value; }
        }

		public int HelpContextId
		{
			get { return _helpContextId; }
			set { _helpContextId = value; }
		}
	}
}
