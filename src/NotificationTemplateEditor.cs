/*
 * Editor panel for a notification template's e-mail subject, body, attachments flag and SMS text,
 * all tied to the template through a binding source. The full constructor stores the template and
 * session, sets the localized description, and shows or hides controls based on licensing and
 * template fields. BindPanelToData later points the binding source at the template and hooks body
 * parsing. Each Insert Field button runs a command and, unless it is cancelled, puts the returned
 * text into its own box.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class NotificationTemplateEditor : BrariVanPanel
    {
        /// <summary>
        /// Leaves _template and _dbSession unset.
        /// </summary>
        public NotificationTemplateEditor()
        {
            InitializeComponent();
        }

        public NotificationTemplateEditor(DBSession dbSession, Template template, int panelDescriptionMetadataID)
        {
            InitializeComponent();

            _template = template;
            _dbSession = dbSession;

            _panelDescriptionBrariVanLabel.Text = AdministrationAddIn.Instance.Localizer.GetLocalizedString(panelDescriptionMetadataID);

            // The body's Insert Field button is shown only when the Attachments license item is
            // present.
            bodyFieldButton.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments);

            // The SMS group shows only for Person recipients, and the always-send checkbox is
            // hidden for the template named "ManualNotification".
            textMessageGroupBox.Visible = _template.RecipientType == RecipientType.Person;
            alwaysSendSMSCheckBox.Visible = !"ManualNotification".Equals(_template.Name);
            bodyRichTextBox.TextBox.AcceptsTab = true;
            bodyRichTextBox.TextBox.DetectUrls = true;
            bodyRichTextBox.TextBox.LinkClicked += new LinkClickedEventHandler(OnRichTextBoxLinkClicked);
        }

        #region ClientEditorPanel Members

        protected override void BindPanelToData()
        {
            BindPanel();
        }

        #endregion

        #region Data Binding

        private void BindPanel()
        {
            // The binding source was set up with the Template type, so giving it this instance
            // makes every control binding read and write this template.
            templateBindingSource.DataSource = _template;

            // This is necessary using windows line feed instead of \n doesn't happen otherwise.
            bodyRichTextBox.DataBindings["Text"].Parse += new ConvertEventHandler(bodyRichTextBox_Parse);
        }

        private void bodyRichTextBox_Parse(object sender, ConvertEventArgs e)
        {
            string beforeParsing = (string)e.Value;

            // Collapsing first keeps the second replace from doubling existing pairs: "a\r\nb"
            // becomes "a\nb" and then "a\r\nb", while "a\nb" also ends as "a\r\nb".
            e.Value = beforeParsing.Replace(Environment.NewLine, "\n").Replace("\n", Environment.NewLine);
        }

        #endregion

        #region Events

        private void OnInsertSubject(object sender, EventArgs e)
        {
            UpdateMessageWithNewFields(true, subjectTextBox.TextBox);
        }

        private void OnInsertBody(object sender, EventArgs e)
        {
            UpdateMessageWithNewFields(false, bodyRichTextBox.TextBox);
        }

        private void OnInsertSMSField(object sender, EventArgs e)
        {
            UpdateMessageWithNewFields(false, smsMessageTextBox.TextBox);
        }

        private void UpdateMessageWithNewFields(bool subjectField, TextBoxBase textBox)
        {
            // The flag is true only for the subject button; the body and SMS buttons both pass
            // false.
            var args = new WorkOrderNotificationFieldCommandEventArgs(subjectField);
            var command = new InsertWorkOrderNotificationFieldCommand();
            command.Execute(this, args);
            if (!args.Cancel)
            {
                // Replaces the current selection, or inserts at the caret when nothing is
                // selected.
                textBox.SelectedText = args.InsertableText;
            }
        }

        private void OnRichTextBoxLinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }

        #endregion

        #region Fileds

        private Template _template;
        private DBSession _dbSession;

        #endregion
    }
}
