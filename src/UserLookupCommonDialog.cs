/*
 * Edits the single value of a lookup item of type T through a text box bound to the item property
 * named by fieldName. The caller supplies the item, the metadata ids for its texts and three
 * optional delegates. The finder feeds a duplicate-value validator, persist runs after the base
 * Persist, and notify runs after the base change notification. OK goes through SaveAndClose and
 * Cancel through CancelAndClose. Users who are not administrators get a read-only dialog unless
 * they are adding an item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Adds or edits one value of a user lookup table (UserLookup1 to UserLookup8). The command
    /// that opens it hands over the texts and three callbacks: the finder for the duplicate-name
    /// check, the persist method that saves the item and the notify method that announces the
    /// change.
    /// </summary>
    /// <typeparam name="T">The user lookup type.</typeparam>
    public class UserLookupCommonDialog<T> : BrariVanDialog where T : EditableObject
    {
        #region Delegates

        /// <summary>Finds the items of the table with the given value.</summary>
        public delegate BindingCollection<T> FinderMethod(DBSession dbSession, string name);

        /// <summary>Saves the item.</summary>
        public delegate void PersistMethod(DBSession dbSession, T editingItem);

        /// <summary>Announces the change of the item.</summary>
        public delegate void NotifyMethod(T editingItem, EditableObjectChangeType editableObjectChangeType);

        #endregion

        #region Fields

        /// <summary>
        /// Bound to the text box; the validator compares the Ids of found items against its Id.
        /// </summary>
        private readonly T _editingItem;
        private readonly UserLookupMetadataHelper _metadataHelper;
        /// <summary>
        /// Each of the three delegates may be null; a null delegate skips its step, and a null
        /// finder turns the duplicate check off.
        /// </summary>
        private readonly FinderMethod _finder;
        private readonly PersistMethod _persist;
        private readonly NotifyMethod _notify;
        private readonly string _fieldName;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel descriptionLabel;
        private BrariVanLabeledTextBox valueTextBox;
        private DialogButtonBar dialogButtonBar;
        private BindingSource itemBindingSource;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the dialog for <paramref name="editingItem"/>.
        /// </summary>
        /// <param name="editingItem">The item added or edited.</param>
        /// <param name="editableObjectChangeType">New for a new item, Update for an existing one.</param>
        /// <param name="metadataHelper">The texts of the table.</param>
        /// <param name="finder">Finds items by value, for the duplicate check.</param>
        /// <param name="persist">Saves the item.</param>
        /// <param name="notify">Announces the change.</param>
        /// <param name="fieldName">The item's property edited (its value).</param>
        public UserLookupCommonDialog(T editingItem, EditableObjectChangeType editableObjectChangeType,
            UserLookupMetadataHelper metadataHelper, FinderMethod finder, PersistMethod persist, NotifyMethod notify, string fieldName)
            : base(editingItem, editableObjectChangeType)
        {
            if (editingItem == null)
            {
                throw new ArgumentNullException("editingItem");
            }
            _editingItem = editingItem;
            _metadataHelper = metadataHelper;
            _finder = finder;
            _persist = persist;
            _notify = notify;
            _fieldName = fieldName;

            // Reads _fieldName for the binding and _metadataHelper for every metadata id, so both
            // must be assigned first. A null _metadataHelper throws here.
            InitializeComponent();
            // Anyone allowed to add a value may do so, but only administrators may change an
            // existing one.
            ReadOnly = !(TDE.Security.IsAdministrator() || editableObjectChangeType == EditableObjectChangeType.Add);
        }

        #endregion

        #region Overrides

        public override void Persist()
        {
            // The base Persist runs first, then the caller's save with this dialog's DBSession.
            base.Persist();
            if (_persist != null)
            {
                _persist(DBSession, _editingItem);
            }
        }

        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);
            if (_notify != null)
            {
                _notify(_editingItem, editableObjectChangeType);
            }
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();
            // Replaces the designer's type-only data source with the item, so the binding reads
            // and writes the item's property.
            itemBindingSource.DataSource = _editingItem;
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Registered after binding, because the check reads the bound item's Id.
            ValidatorManager.RegisterCustomValidator(this, valueTextBox,
                _metadataHelper.DuplicateNameValidationMessageMetadataId,
                new CustomValidator.ValidatingEventHandler(valueValidator_Validating));
        }

        #endregion

        #region EventHandlers

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        /// <summary>
        /// Example: editing item 5 with value "Red". If the finder returns only item 5 the value is
        /// valid; if it also returns item 7 the value is marked invalid.
        /// </summary>
        private void valueValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // Values are trimmed so that leading or trailing spaces cannot slip a duplicate past
            // the check; the item itself is not a duplicate of itself.
            string value = valueTextBox.Text.Trim();
            // An empty or all-space value, or a missing finder, passes this check.
            if (value.Length == 0 || _finder == null)
            {
                return;
            }
            BindingCollection<T> found = _finder(DBSession, value);
            // A null result counts as no matches.
            if (found == null)
            {
                return;
            }
            foreach (T item in found)
            {
                // Compares by Id only, so the edited item found under its own value is not a
                // duplicate; one other match is enough to fail.
                if (item.Id != _editingItem.Id)
                {
                    e.ValidationStatus = ControlValidationStatus.Invalid;
                    return;
                }
            }
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// components owns the binding source created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box writes to the item only when it validates (OnValidation). CausesValidation
        /// is false on the button bar, so clicking its buttons does not by itself validate the text
        /// box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataLeaf valueTextBoxMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            this.descriptionLabel = new BrariVanLabel();
            this.valueTextBox = new BrariVanLabeledTextBox();
            this.itemBindingSource = new BindingSource(this.components);
            this.dialogButtonBar = new DialogButtonBar();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)(this.itemBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Margin = new Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.TabIndex = 0;
            // 
            // valueTextBox
            // 
            this.valueTextBox.DataBindings.Add(new Binding("Text", this.itemBindingSource, _fieldName, true, DataSourceUpdateMode.OnValidation, ""));
            this.valueTextBox.Dock = DockStyle.Fill;
            this.valueTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.valueTextBox.HasPaddingForErrorIcon = true;
            this.valueTextBox.Margin = new Padding(0, 10, 0, 0);
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.Size = new Size(327, 35);
            this.valueTextBox.TabIndex = 1;
            // 
            // itemBindingSource
            // 
            this.itemBindingSource.DataSource = typeof(T);
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = DialogResult.Cancel;
            this.dialogButtonBar.CausesValidation = false;
            this.dialogButtonBar.Dock = DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Margin = new Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = _metadataHelper.HelpButtonMetadataId;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = _metadataHelper.CancelButtonMetadataId;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = _metadataHelper.OKButtonMetadataId;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.MinimumSize = new Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new Padding(0, 20, 5, 0);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.HelpButtonClick += new EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.valueTextBox, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // UserLookupCommonDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(342, 153);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = _metadataHelper.FormTitleMetadataId;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = _metadataHelper.DescriptionLabelMetadataId;
            descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
            valueTextBoxMetadata.ComponentName = "valueTextBox";
            valueTextBoxMetadata.Id = _metadataHelper.ValueTextBoxMetadataId;
            valueTextBoxMetadata.ThisComponent = this.valueTextBox;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(valueTextBoxMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.MinimumSize = new Size(340, 180);
            this.Name = "UserLookupCommonDialog";
            this.Padding = new Padding(10, 10, 5, 10);
            ((ISupportInitialize)(this.itemBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
