/*
 * Lets the user move technicians between two sorted multi-select lists: those outside the role on
 * the left and those in it on the right. On OK, the right-hand list becomes a collection of full
 * technician objects. BindFormToData fills both lists from the role and from the administration
 * service's technician infos. The Add and Remove buttons and double-clicks route through
 * MoveSelected, which marks the dialog dirty and refreshes the button states. The role itself is
 * only read; the caller takes the choice from AssignedTechnicians.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Chooses the technicians that a security policy (its role) applies to: all technicians on
    /// the left, the assigned ones on the right. On OK <see cref="AssignedTechnicians"/> holds the
    /// choice; the policy dialog puts it into the role and saves it with the policy.
    /// </summary>
    public class AssignTechnicianDialog : BrariVanDialog
    {
        #region Constants

        /// <summary>
        /// These ids reach the controls through FormMetadataId, SetMetadata and the button bar's
        /// metadata leaves in InitializeComponent.
        /// </summary>
        private const int DialogTitleMetadataId = 96055;
        private const int DescriptionMetadataId = 96056;
        private const int AvailableMetadataId = 96057;
        private const int AssignedMetadataId = 96058;
        private const int AddButtonMetadataId = 96059;
        private const int RemoveButtonMetadataId = 96060;
        private const int HelpButtonMetadataId = 151;
        private const int OKButtonMetadataId = 152;
        private const int CancelButtonMetadataId = 153;

        #endregion

        #region Fields

        /// <summary>
        /// Only its Technicians are read, in BindFormToData; the dialog never writes to the role.
        /// </summary>
        private readonly SecurityRole _securityRole;
        /// <summary>
        /// Stays empty until OK; the accept handler clears and refills it, and Cancel leaves it as
        /// it was.
        /// </summary>
        private readonly TechnicianCollection _assignedTechnicians = new TechnicianCollection();

        private TableLayoutPanel _layoutPanel;
        private BrariVanLabel _descriptionLabel;
        private BrariVanLabel _availableLabel;
        private BrariVanLabel _assignedLabel;
        private ListBox _availableListBox;
        private ListBox _assignedListBox;
        private FlowLayoutPanel _movePanel;
        private BrariVanButton _addButton;
        private BrariVanButton _removeButton;
        private DialogButtonBar dialogButtonBar;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the dialog for the technicians of <paramref name="securityRole"/>.
        /// </summary>
        public AssignTechnicianDialog(SecurityRole securityRole)
        {
            if (securityRole == null)
            {
                throw new ArgumentNullException("securityRole");
            }
            _securityRole = securityRole;
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The technicians chosen; valid after the dialog closed with OK.
        /// </summary>
        public TechnicianCollection AssignedTechnicians
        {
            get { return _assignedTechnicians; }
        }

        #endregion

        #region Data binding

        protected override void BindFormToData()
        {
            base.BindFormToData();
            // Holds the ids already in the role so the second loop can leave them out. For
            // example, if the role holds ids 3 and 7 and the service returns 3, 5 and 7, the left
            // list shows only 5.
            HashSet<int> assignedIds = new HashSet<int>();
            // Both lists are cleared first, so binding again does not duplicate items.
            _assignedListBox.Items.Clear();
            _availableListBox.Items.Clear();
            foreach (Technician technician in _securityRole.Technicians)
            {
                assignedIds.Add(technician.Id);
                // Items from the role carry their Technician object, so the accept handler needs
                // no service call for them. Items added from the service infos carry null.
                _assignedListBox.Items.Add(new TechnicianItem(technician.Id, technician.Name, technician));
            }
            foreach (TechnicianInfo info in AdministrationAddIn.Instance.AdministrationModule.Service.GetAllTechnicianInfos(TDE.Credentials))
            {
                if (!assignedIds.Contains(info.Id))
                {
                    _availableListBox.Items.Add(new TechnicianItem(info.Id, info.Name, null));
                }
            }
            // The refilled lists have no selection, so both move buttons start disabled.
            UpdateButtons();
        }

        #endregion

        #region Event Handlers

        private void AddButton_Click(object sender, EventArgs e)
        {
            MoveSelected(_availableListBox, _assignedListBox);
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            MoveSelected(_assignedListBox, _availableListBox);
        }

        private void MoveSelected(ListBox from, ListBox to)
        {
            // The selection is copied first because removing items from the source list changes
            // its SelectedItems, the collection that would otherwise be enumerated.
            List<object> selected = new List<object>();
            foreach (object item in from.SelectedItems)
            {
                selected.Add(item);
            }
            foreach (object item in selected)
            {
                from.Items.Remove(item);
                to.Items.Add(item);
            }
            // Only an actual move marks the dialog dirty; a double-click with nothing selected
            // changes nothing.
            if (selected.Count > 0)
            {
                IsDirty = true;
            }
            // The moved items have left the source list, so its selection is now empty and its
            // button disables.
            UpdateButtons();
        }

        private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // In a read-only dialog both buttons stay disabled whatever is selected.
            _addButton.Enabled = !ReadOnly && _availableListBox.SelectedItems.Count > 0;
            _removeButton.Enabled = !ReadOnly && _assignedListBox.SelectedItems.Count > 0;
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            // Only the right-hand list counts: the collection is rebuilt from its items, not from
            // the role.
            _assignedTechnicians.Clear();
            foreach (TechnicianItem item in _assignedListBox.Items)
            {
                // Technicians added here are read in full, so the role holds real technicians.
                Technician technician = item.Technician
                    ?? AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnician(DBSession, item.Id);
                // A null result from GetTechnician is skipped, so the collection can end up
                // shorter than the assigned list.
                if (technician != null)
                {
                    _assignedTechnicians.Add(technician);
                }
            }
            // Cleared before Close because the choice has already been handed over through
            // AssignedTechnicians.
            IsDirty = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            // Any moves are discarded: IsDirty is cleared and AssignedTechnicians is not touched.
            IsDirty = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        #endregion

        #region TechnicianItem

        /// <summary>
        /// A technician in one of the lists, shown by name.
        /// </summary>
        private sealed class TechnicianItem
        {
            public TechnicianItem(int id, string name, Technician technician)
            {
                Id = id;
                Name = name;
                Technician = technician;
            }

            public int Id { get; private set; }

            public string Name { get; private set; }

            public Technician Technician { get; private set; }

            /// <summary>
            /// The ListBox displays items by ToString and, with Sorted set, orders them by it, so
            /// both lists sort by technician name.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        #endregion

        #region Designer generated code

        private void InitializeComponent()
        {
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            this._layoutPanel = new TableLayoutPanel();
            this._descriptionLabel = new BrariVanLabel();
            this._availableLabel = new BrariVanLabel();
            this._assignedLabel = new BrariVanLabel();
            this._availableListBox = new ListBox();
            this._assignedListBox = new ListBox();
            this._movePanel = new FlowLayoutPanel();
            this._addButton = new BrariVanButton();
            this._removeButton = new BrariVanButton();
            this.dialogButtonBar = new DialogButtonBar();
            this._layoutPanel.SuspendLayout();
            this._movePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 3;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this._layoutPanel.Controls.Add(this._descriptionLabel, 0, 0);
            this._layoutPanel.Controls.Add(this._availableLabel, 0, 1);
            this._layoutPanel.Controls.Add(this._assignedLabel, 2, 1);
            this._layoutPanel.Controls.Add(this._availableListBox, 0, 2);
            this._layoutPanel.Controls.Add(this._movePanel, 1, 2);
            this._layoutPanel.Controls.Add(this._assignedListBox, 2, 2);
            this._layoutPanel.SetColumnSpan(this._descriptionLabel, 3);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.RowCount = 3;
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // labels
            // 
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.MaximumSize = new Size(460, 0);
            this._descriptionLabel.Margin = new Padding(0, 0, 0, 10);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Text = "Choose the technicians this security policy applies to.";
            this._availableLabel.AutoSize = true;
            this._availableLabel.Name = "_availableLabel";
            this._availableLabel.Text = "Technicians:";
            this._assignedLabel.AutoSize = true;
            this._assignedLabel.Name = "_assignedLabel";
            this._assignedLabel.Text = "Assigned technicians:";
            // 
            // list boxes
            // 
            this._availableListBox.Dock = DockStyle.Fill;
            this._availableListBox.IntegralHeight = false;
            this._availableListBox.Name = "_availableListBox";
            this._availableListBox.SelectionMode = SelectionMode.MultiExtended;
            this._availableListBox.Sorted = true;
            this._availableListBox.TabIndex = 0;
            this._availableListBox.SelectedIndexChanged += new EventHandler(this.ListBox_SelectedIndexChanged);
            this._availableListBox.DoubleClick += new EventHandler(this.AddButton_Click);
            this._assignedListBox.Dock = DockStyle.Fill;
            this._assignedListBox.IntegralHeight = false;
            this._assignedListBox.Name = "_assignedListBox";
            this._assignedListBox.SelectionMode = SelectionMode.MultiExtended;
            this._assignedListBox.Sorted = true;
            this._assignedListBox.TabIndex = 3;
            this._assignedListBox.SelectedIndexChanged += new EventHandler(this.ListBox_SelectedIndexChanged);
            this._assignedListBox.DoubleClick += new EventHandler(this.RemoveButton_Click);
            // 
            // _movePanel
            // 
            this._movePanel.AutoSize = true;
            this._movePanel.Controls.Add(this._addButton);
            this._movePanel.Controls.Add(this._removeButton);
            this._movePanel.FlowDirection = FlowDirection.TopDown;
            this._movePanel.Name = "_movePanel";
            this._addButton.Name = "_addButton";
            this._addButton.Size = new Size(90, 23);
            this._addButton.TabIndex = 1;
            this._addButton.Text = "Add >";
            this._addButton.Click += new EventHandler(this.AddButton_Click);
            this._removeButton.Name = "_removeButton";
            this._removeButton.Size = new Size(90, 23);
            this._removeButton.TabIndex = 2;
            this._removeButton.Text = "< Remove";
            this._removeButton.Click += new EventHandler(this.RemoveButton_Click);
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.CausesValidation = false;
            this.dialogButtonBar.Dock = DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = HelpButtonMetadataId;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = CancelButtonMetadataId;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = OKButtonMetadataId;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new Padding(0, 10, 5, 0);
            this.dialogButtonBar.TabIndex = 4;
            this.dialogButtonBar.HelpButtonClick += new EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // AssignTechnicianDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 360);
            this.Controls.Add(this._layoutPanel);
            this.Controls.Add(this.dialogButtonBar);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormMetadataId = DialogTitleMetadataId;
            this.Name = "AssignTechnicianDialog";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Assign Technicians";
            this.SetMetadata(this._descriptionLabel, DescriptionMetadataId);
            this.SetMetadata(this._availableLabel, AvailableMetadataId);
            this.SetMetadata(this._assignedLabel, AssignedMetadataId);
            this.SetMetadata(this._addButton, AddButtonMetadataId);
            this.SetMetadata(this._removeButton, RemoveButtonMetadataId);
            this._movePanel.ResumeLayout(false);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Matches the leaf to the control by its Name, so the control's Name must be set before
        /// this call, as every call in InitializeComponent does.
        /// </summary>
        private void SetMetadata(Control control, int metadataId)
        {
            MetadataLeaf leaf = new MetadataLeaf();
            leaf.ComponentName = control.Name;
            leaf.Id = metadataId;
            leaf.ThisComponent = control;
            this.MetadataIds.Add(leaf);
        }

        #endregion
    }
}
