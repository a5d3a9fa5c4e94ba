/*
 * Edits, for one directory location, the import items of one ItemType as a working list that
 * shares its ImportItem objects with the location's collection. Setting DirectoryLocation or
 * ItemType reloads that list from the location. Add, Remove and Properties change it through
 * DirectoryGroupDialog, then RefreshList redraws the rows and OnPanelChanged writes the list back
 * with UpdateItemSelection and raises PanelChanged. BuildItem lets the owner replace the item a
 * dialog returns, and GetLicenseTypeString supplies the licence column text. Without these
 * subscribers, the dialog's item is kept as returned and the licence column stays empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DirectoryImporter;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The directory groups (or users) imported as technicians or as users, with their licence
    /// allocation. Add, Remove and Properties edit a working list through
    /// <see cref="DirectoryGroupDialog"/>; <see cref="UpdateItemSelection"/> writes it back to the
    /// import items of <see cref="DirectoryLocation"/> before the location is saved.
    /// </summary>
    public class ItemSelectionPanel : BrariVanPanel
    {
        #region Delegates

        /// <summary>
        /// Builds the item kept for a chosen directory entry (a technician or user import item).
        /// </summary>
        public delegate ImportItem BuildItemEventHandler(ImportItem item);

        /// <summary>
        /// Gives the text shown for a licence allocation (a <see cref="LicenseAllocationType"/>).
        /// </summary>
        public delegate string GetLicenseTypeStringEventHandler(int licenseAllocationType);

        /// <summary>
        /// Raised when the selection changed.
        /// </summary>
        public delegate void ItemSelecteionPanelChangedEventHandler();

        #endregion

        #region Fields

        /// <summary>
        /// The working list. LoadItems fills it with the location's own objects, not copies, so
        /// RemoveAll in UpdateItemSelection drops them before AddRange puts them back.
        /// </summary>
        private readonly List<ImportItem> _items = new List<ImportItem>();
        private DirectoryLocation _directoryLocation;
        private ItemType _itemType = ItemType.User;
        /// <summary>
        /// -1 is the default value, declared as such for the designer.
        /// </summary>
        private int _descriptionLabelMetadataId = -1;

        private TableLayoutPanel _layoutPanel;
        private BrariVanLabel descriptionLabel;
        private ListView _itemListView;
        private ColumnHeader _nameColumnHeader;
        private ColumnHeader _pathColumnHeader;
        private ColumnHeader _licenseColumnHeader;
        private FlowLayoutPanel _buttonPanel;
        private BrariVanButton addButton;
        private BrariVanButton removeButton;
        private BrariVanButton propertiesButton;

        #endregion

        #region Events

        /// <summary>
        /// Asked for the item kept for a newly chosen entry.
        /// </summary>
        public event BuildItemEventHandler BuildItem;

        /// <summary>
        /// Asked for the text of a licence allocation.
        /// </summary>
        public event GetLicenseTypeStringEventHandler GetLicenseTypeString;

        /// <summary>
        /// Raised when an item was added, removed or changed.
        /// </summary>
        public event ItemSelecteionPanelChangedEventHandler PanelChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="ItemSelectionPanel"/>.
        /// </summary>
        public ItemSelectionPanel()
        {
            // UpdateButtons runs after InitializeComponent, because it reads the buttons and list
            // that InitializeComponent creates. With no location set yet, it disables all three
            // buttons.
            InitializeComponent();
            UpdateButtons();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The metadata id of the description text above the list.
        /// </summary>
        [DefaultValue(-1)]
        public int DescriptionLabelMetadataId
        {
            get { return _descriptionLabelMetadataId; }
            set
            {
                _descriptionLabelMetadataId = value;
                SetMetadataId(descriptionLabel, value);
            }
        }

        /// <summary>
        /// The directory location whose import items are edited; setting it loads them.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public DirectoryLocation DirectoryLocation
        {
            get { return _directoryLocation; }
            set
            {
                // Setting a location reloads the list from it and drops the rows shown for the
                // previous location. UpdateButtons then enables Add only if the new value is not
                // null.
                _directoryLocation = value;
                LoadItems();
            }
        }

        /// <summary>
        /// Whether the panel edits the technician or the user import items.
        /// </summary>
        [DefaultValue(ItemType.User)]
        public ItemType ItemType
        {
            get { return _itemType; }
            set
            {
                // Changing the type also reloads, so the two setters can be set in either order.
                _itemType = value;
                LoadItems();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the import items of <see cref="ItemType"/> in the directory location with the
        /// panel's list.
        /// </summary>
        public void UpdateItemSelection()
        {
            // Without a location there is nothing to write to, so the call is a no-op.
            if (_directoryLocation == null)
            {
                return;
            }
            ImportItemCollection importItems = _directoryLocation.ImportItems;
            // Removes every item of this panel's type and then appends the working list. For
            // example, a location with 2 technician and 3 user items, edited by a User panel whose
            // list now has 4 items, ends with the 2 technician items followed by those 4.
            importItems.RemoveAll(delegate(ImportItem item) { return item.ItemType == _itemType; });
            importItems.AddRange(_items);
        }

        private void LoadItems()
        {
            // A null location leaves the list empty, and RefreshList then shows no rows.
            _items.Clear();
            if (_directoryLocation != null)
            {
                foreach (ImportItem item in _directoryLocation.ImportItems)
                {
                    if (item.ItemType == _itemType)
                    {
                        _items.Add(item);
                    }
                }
            }
            RefreshList();
        }

        private void RefreshList()
        {
            // BeginUpdate and EndUpdate keep the list from repainting once per added row.
            _itemListView.BeginUpdate();
            // Clearing the rows also clears the selection, so the closing UpdateButtons call
            // disables Remove and Properties until a row is picked again.
            _itemListView.Items.Clear();
            foreach (ImportItem item in _items)
            {
                ListViewItem row = new ListViewItem(item.Name);
                row.SubItems.Add(item.PartialPath);
                row.SubItems.Add(GetLicenseText(item.LicenseAllocation));
                // The row's Tag keeps the item itself, which is how Remove and Properties map a
                // selected row back to its entry in _items.
                row.Tag = item;
                _itemListView.Items.Add(row);
            }
            _itemListView.EndUpdate();
            UpdateButtons();
        }

        private string GetLicenseText(LicenseAllocationType licenseAllocation)
        {
            // Turns the enum into an int for the handler. No subscriber, or a null answer, gives
            // an empty cell instead of null.
            string text = GetLicenseTypeString != null ? GetLicenseTypeString((int)licenseAllocation) : null;
            return text ?? string.Empty;
        }

        private ImportItem SelectedItem
        {
            // The list allows several selected rows. This returns the item only when exactly one
            // row is selected, and null otherwise, so Properties needs a single selection while
            // Remove takes any number.
            get { return _itemListView.SelectedItems.Count == 1 ? (ImportItem)_itemListView.SelectedItems[0].Tag : null; }
        }

        private void UpdateButtons()
        {
            // Add needs a location, because CreateDialog passes it to
            // DirectoryGroupDialog.Initialize.
            addButton.Enabled = _directoryLocation != null;
            removeButton.Enabled = _itemListView.SelectedItems.Count > 0;
            propertiesButton.Enabled = SelectedItem != null;
        }

        private void OnPanelChanged()
        {
            // Each change is written to the location at once: the wizard's page saves the location
            // without asking the list first.
            UpdateItemSelection();
            if (PanelChanged != null)
            {
                PanelChanged();
            }
        }

        /// <summary>
        /// ItemType and Mode are set before Initialize receives the location and item. Both callers
        /// dispose the returned dialog with a using block.
        /// </summary>
        private DirectoryGroupDialog CreateDialog(DirectoryGroupMode mode, ImportItem item)
        {
            DirectoryGroupDialog dialog = new DirectoryGroupDialog();
            dialog.ItemType = _itemType;
            dialog.Mode = mode;
            dialog.Initialize(_directoryLocation, item);
            return dialog;
        }

        #endregion

        #region Event Handlers

        private void AddButton_Click(object sender, EventArgs e)
        {
            // An empty group item that seeds the dialog; the item actually kept comes from
            // dialog.Item after OK.
            ImportItem newItem = new ImportItem(DirectoryObjectClass.Group, string.Empty, string.Empty);
            using (DirectoryGroupDialog dialog = CreateDialog(DirectoryGroupMode.AddGroup, newItem))
            {
                // The duplicate check is attached only when adding; the Properties dialog gets no
                // such handler.
                dialog.BeforeSelectItem += new EventHandler<BeforeSelectEventArgs>(Dialog_BeforeSelectItem);
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // If a BuildItem subscriber is present, its result is stored instead of the
                    // dialog's item, for example a technician or user import item built from it.
                    ImportItem item = BuildItem != null ? BuildItem(dialog.Item) : dialog.Item;
                    _items.Add(item);
                    RefreshList();
                    OnPanelChanged();
                }
            }
        }

        private void Dialog_BeforeSelectItem(object sender, BeforeSelectEventArgs e)
        {
            // A directory entry may be chosen only once per list.
            foreach (ImportItem item in _items)
            {
                // Paths are compared ignoring case, so "Sales" and "SALES" count as the same entry
                // and the second choice is refused.
                if (string.Equals(item.FullPath, e.Item.FullPath, StringComparison.OrdinalIgnoreCase))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (_itemListView.SelectedItems.Count == 0)
            {
                return;
            }
            // Removal goes by the object in each row's Tag, so the rows can be read straight from
            // the selection before RefreshList rebuilds them.
            foreach (ListViewItem row in _itemListView.SelectedItems)
            {
                _items.Remove((ImportItem)row.Tag);
            }
            RefreshList();
            OnPanelChanged();
        }

        private void PropertiesButton_Click(object sender, EventArgs e)
        {
            ImportItem item = SelectedItem;
            if (item == null)
            {
                return;
            }
            // The selected item itself goes to the dialog. After OK, no item is replaced in
            // _items; the list is only redrawn and written back.
            using (DirectoryGroupDialog dialog = CreateDialog(DirectoryGroupMode.ShowProperties, item))
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    RefreshList();
                    OnPanelChanged();
                }
            }
        }

        private void ItemListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Two columns: the list takes all spare width, and the top-down button column sizes to its
        /// buttons. The description label spans both columns above them. A double-click on the list
        /// runs the same handler as the Properties button.
        /// </summary>
        private void InitializeComponent()
        {
            this._layoutPanel = new TableLayoutPanel();
            this.descriptionLabel = new BrariVanLabel();
            this._itemListView = new ListView();
            this._nameColumnHeader = new ColumnHeader();
            this._pathColumnHeader = new ColumnHeader();
            this._licenseColumnHeader = new ColumnHeader();
            this._buttonPanel = new FlowLayoutPanel();
            this.addButton = new BrariVanButton();
            this.removeButton = new BrariVanButton();
            this.propertiesButton = new BrariVanButton();
            this._layoutPanel.SuspendLayout();
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 2;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._layoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
            this._layoutPanel.Controls.Add(this._itemListView, 0, 1);
            this._layoutPanel.Controls.Add(this._buttonPanel, 1, 1);
            this._layoutPanel.SetColumnSpan(this.descriptionLabel, 2);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.RowCount = 2;
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Margin = new Padding(0, 0, 0, 5);
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // _itemListView
            // 
            this._nameColumnHeader.Text = "Name";
            this._nameColumnHeader.Width = 150;
            this._pathColumnHeader.Text = "Path";
            this._pathColumnHeader.Width = 200;
            this._licenseColumnHeader.Text = "License";
            this._licenseColumnHeader.Width = 120;
            this._itemListView.Columns.AddRange(new ColumnHeader[] { this._nameColumnHeader, this._pathColumnHeader, this._licenseColumnHeader });
            this._itemListView.Dock = DockStyle.Fill;
            this._itemListView.FullRowSelect = true;
            this._itemListView.HideSelection = false;
            this._itemListView.Name = "_itemListView";
            this._itemListView.TabIndex = 0;
            this._itemListView.View = View.Details;
            this._itemListView.SelectedIndexChanged += new EventHandler(this.ItemListView_SelectedIndexChanged);
            this._itemListView.DoubleClick += new EventHandler(this.PropertiesButton_Click);
            // 
            // _buttonPanel
            // 
            this._buttonPanel.AutoSize = true;
            this._buttonPanel.Controls.Add(this.addButton);
            this._buttonPanel.Controls.Add(this.removeButton);
            this._buttonPanel.Controls.Add(this.propertiesButton);
            this._buttonPanel.FlowDirection = FlowDirection.TopDown;
            this._buttonPanel.Name = "_buttonPanel";
            // 
            // addButton
            // 
            this.addButton.Name = "addButton";
            this.addButton.Size = new Size(90, 23);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "Add...";
            this.addButton.Click += new EventHandler(this.AddButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new Size(90, 23);
            this.removeButton.TabIndex = 2;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new EventHandler(this.RemoveButton_Click);
            // 
            // propertiesButton
            // 
            this.propertiesButton.Name = "propertiesButton";
            this.propertiesButton.Size = new Size(90, 23);
            this.propertiesButton.TabIndex = 3;
            this.propertiesButton.Text = "Properties...";
            this.propertiesButton.Click += new EventHandler(this.PropertiesButton_Click);
            // 
            // ItemSelectionPanel
            // 
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ItemSelectionPanel";
            this.Size = new Size(466, 130);
            this._buttonPanel.ResumeLayout(false);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
