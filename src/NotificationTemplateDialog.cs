/*
 * Hosts a NotificationTemplateEditor for one Template in a dialog whose layout and button bar are
 * built by InitializeComponent. Both constructors pass their arguments to Initialize, which stores
 * them. The editor itself is built later, in PreApplyMetadata, and placed in the layout's top row
 * above the button bar. Persist writes the template through DBSession. Closing a dirty dialog goes
 * through PromptToSave, and OnHandleDestroyed removes and disposes the editor and detaches the
 * closing handler.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Dialog for editing a notification template.
    /// </summary>
    public partial class NotificationTemplateDialog : BrariVanDialog
    {
        NotificationTemplateEditor _templateControl;
        private Template _template;
        private int _descriptionMetadataId;

        /// <summary>
        /// Creates an instance of the <see cref="NotificationTemplateDialog"/> class.
        /// </summary>
        /// <param name="template"></param>
        /// <param name="descriptionMetadataId"></param>
        /// <param name="dialogCaptionMetadataId"></param>
        /// <param name="helpContextId"></param>
        public NotificationTemplateDialog(Template template, int dialogCaptionMetadataId, int descriptionMetadataId, int helpContextId) : base(template, EditableObjectChangeType.Clone)
        {
            Initialize(template, dialogCaptionMetadataId, descriptionMetadataId, helpContextId);
        }

        /// <summary>
        /// Passes the caller's DBSession to the base instead of the change type the other
        /// constructor uses; both then continue through Initialize.
        /// </summary>
        public NotificationTemplateDialog(DBSession dbSession, Template template, int dialogCaptionMetadataId, int descriptionMetadataId, int helpContextId) : base(template, dbSession)
        {
            Initialize(template, dialogCaptionMetadataId, descriptionMetadataId, helpContextId);
        }

        private void Initialize(Template template, int dialogCaptionMetadataId, int descriptionMetadataId, int helpContextId)
        {
            _template = template;
            _descriptionMetadataId = descriptionMetadataId;
            // The caption label id and help context id are set on the base before
            // InitializeComponent builds the controls.
            this.FormMetadataId = dialogCaptionMetadataId;
            this.HelpContextId = helpContextId;
            InitializeComponent();
        }

        /// <summary>
        /// Called by <see cref="Form.OnLoad"/> before performing the
        /// standard localization of all metadata-enabled controls.
        /// </summary>
        protected override void PreApplyMetadata()
        {
            // The editor is created at load and receives this.DBSession as it stands then. It goes
            // into row 0, the 100% row that the designer layout leaves empty above the button bar
            // in row 1.
            _templateControl = new NotificationTemplateEditor(this.DBSession, _template, _descriptionMetadataId);
            _templateControl.Dock = DockStyle.Fill;
            tableLayoutPanel1.Controls.Add(_templateControl, 0, 0);
            // Subscribed here and removed in OnHandleDestroyed. The new delegate instance there
            // still matches this one, because delegate equality compares target and method.
            this.FormClosing += new FormClosingEventHandler(OnFormClosing);
        }

        public override void Persist()
        {
            // Saves _template, the same instance that was handed to the base constructor and to
            // the editor.
            DBSession.Save(_template);
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            this.CancelAndClose();
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            this.Help();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsDirty)
            {
                // PromptToSave receives the closing event args when there are unsaved changes.
                PromptToSave(e);
            }
            else
            {
                // Explicitly clears Cancel, so a clean dialog closes even if an earlier handler in
                // the chain set it.
                e.Cancel = false;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Null until PreApplyMetadata runs. It is reset to null below, so a second call skips
            // this block.
            if (_templateControl != null)
            {
                if (tableLayoutPanel1.Controls.Contains(_templateControl))
                {
                    // Removed from the layout before disposal so the panel does not keep a
                    // disposed child control.
                    tableLayoutPanel1.Controls.Remove(_templateControl);
                }
                _templateControl.Dispose();
                _templateControl = null;
            }
            this.FormClosing -= new FormClosingEventHandler(this.OnFormClosing);
            base.OnHandleDestroyed(e);
        }
    }
}
