/*
 * Shows a modal dialog that hosts a panel supplied by the caller, with details for one entity id.
 * AutoLogPanel must be set before the form binds, because PreBindFormToData docks it into the
 * content area. After metadata is applied, the description label is filled in with the entity id.
 * Only the Cancel and Help buttons do anything, since the accept button is hidden.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class AutoLogDetailViewerDialog : BrariVanDialog
    {
        #region Class Members
        protected int _entityId;
        private readonly int _descriptionLabelMetadataId;
        private BrariVanPanel _autoLogPanel;

        public BrariVanPanel AutoLogPanel
        {
            get { return _autoLogPanel; }
            set { _autoLogPanel = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// This overload leaves the description metadata id at 0, and PostApplyMetadata still looks
        /// that id up.
        /// </summary>
        public AutoLogDetailViewerDialog(int entityId)
        {
            InitializeComponent();
            _entityId = entityId;
        }

        public AutoLogDetailViewerDialog(int descriptionLabelMetadataId, int entityId, int helpContextId)
        {
            InitializeComponent();
            _descriptionLabelMetadataId = descriptionLabelMetadataId;
            _entityId = entityId;
            HelpContextId = helpContextId;
        }
        #endregion

        #region Overridden Methods

        protected override void PreBindFormToData()
        {
            base.PreBindFormToData();
            autologControlPanel.Controls.Add(_autoLogPanel);
            _autoLogPanel.Dock = DockStyle.Fill;

            dialogButtonBar.AcceptButton.Visible = false;
        }

        protected override void PostApplyMetadata()
        {
            base.PostApplyMetadata();
            // This runs after the base call, so its text wins; a label of "... {0}" with entity id
            // 42 reads "... 42".
            formDescriptionLabel.Text = String.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(_descriptionLabelMetadataId), _entityId);
        }
        #endregion

        #region Event Handlers
        private void dialogButtonBar1_CancelButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void dialogButtonBar1_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }
        #endregion
    }
}
