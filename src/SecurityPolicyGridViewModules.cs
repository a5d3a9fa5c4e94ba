/*
 * Shows every registered securable operation as one grid row and lets the user tick the view, add,
 * edit and delete permissions a security role grants for it. Setting SecurityRole runs LoadGrid,
 * which clears the rows and refills them from the security service's registered operations. Each
 * row keeps its operation in Tag, and GetSecurableOperations reads the four check boxes back into
 * one permission value per operation. While LoadGrid runs, the _loading flag keeps cell changes
 * from marking the parent form dirty. Check box edits commit at once, so a single click marks the
 * form dirty. BeginApplyMetadata swaps the designer's English headers for localized text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The Modules tab of a security policy: every registered securable operation with the
    /// permissions (view, add, edit, delete) the policy's role grants for it.
    /// </summary>
    public class SecurityPolicyGridViewModules : BrariVanPanel
    {
        #region Constants

        /// <summary>
        /// Localizer ids for the six column headers. BeginApplyMetadata applies the i-th id to
        /// column i, so they must stay in the grid's column order.
        /// </summary>
        private const int ModuleColumnMetadataId = 96049;
        private const int OperationColumnMetadataId = 96050;
        private const int ViewColumnMetadataId = 96051;
        private const int AddColumnMetadataId = 96052;
        private const int EditColumnMetadataId = 96053;
        private const int DeleteColumnMetadataId = 96054;

        /// <summary>
        /// Flag for each check box column, in column order. LoadGrid and GetSecurableOperations
        /// both address column FirstPermissionColumn + i through entry i, so this order must match
        /// the View, Add, Edit and Delete columns built in InitializeComponent.
        /// </summary>
        private static readonly SecurableOperationPermission[] PermissionColumns =
        {
            SecurableOperationPermission.ReadOnly, SecurableOperationPermission.Add,
            SecurableOperationPermission.Edit, SecurableOperationPermission.Delete
        };
        /// <summary>
        /// The Module and Operation text columns take indexes 0 and 1, so the check boxes start at
        /// 2.
        /// </summary>
        private const int FirstPermissionColumn = 2;

        #endregion

        #region Fields

        private SecurityRole _securityRole;
        private bool _readOnly;
        /// <summary>
        /// True only while LoadGrid fills the grid. OperationsGrid_CellValueChanged checks it so
        /// that loading a role does not mark the form dirty.
        /// </summary>
        private bool _loading;
        private DataGridView _operationsGrid;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the tab for the policy dialog <paramref name="parentForm"/>.
        /// </summary>
        public SecurityPolicyGridViewModules(BrariVanForm parentForm)
            : base(parentForm)
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The role shown; setting it reloads the grid.
        /// </summary>
        public SecurityRole SecurityRole
        {
            get { return _securityRole; }
            set
            {
                _securityRole = value;
                // A null role leaves the grid empty.
                LoadGrid();
            }
        }

        /// <summary>
        /// When set, the permissions cannot be changed.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // Also applied to the grid itself, so none of its cells can be edited.
                _operationsGrid.ReadOnly = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The permissions set in the grid, one entry per operation.
        /// </summary>
        public SecurableOperationPermissionDictionary GetSecurableOperations()
        {
            // An empty grid, with no role or no security service, returns an empty dictionary.
            SecurableOperationPermissionDictionary permissions = new SecurableOperationPermissionDictionary();
            foreach (DataGridViewRow row in _operationsGrid.Rows)
            {
                // Each row starts from Denied and ORs in the flag of every ticked column. For
                // example, ticking View and Edit gives ReadOnly | Edit.
                SecurableOperationPermission permission = SecurableOperationPermission.Denied;
                for (int i = 0; i < PermissionColumns.Length; i++)
                {
                    // Convert.ToBoolean returns false for a null cell value, so an unset cell
                    // counts as unticked.
                    if (Convert.ToBoolean(row.Cells[FirstPermissionColumn + i].Value))
                    {
                        permission |= PermissionColumns[i];
                    }
                }
                // The key is the operation LoadGrid stored in the row's Tag.
                permissions[(SecurableOperation)row.Tag] = permission;
            }
            return permissions;
        }

        private void LoadGrid()
        {
            _loading = true;
            try
            {
                // The rows are cleared before the null checks, so a null role or a missing
                // security service leaves an empty grid and not the previous role's rows.
                _operationsGrid.Rows.Clear();
                if (_securityRole == null || TDE.Security == null)
                {
                    return;
                }
                foreach (SecurableOperation operation in TDE.Security.GetRegisteredOperations())
                {
                    SecurableOperationPermission permission = _securityRole.GetPermissions(operation);
                    object[] values = new object[FirstPermissionColumn + PermissionColumns.Length];
                    values[0] = GetModuleName(operation.SecurityDomain);
                    values[1] = operation.LocalizedName;
                    for (int i = 0; i < PermissionColumns.Length; i++)
                    {
                        // A column is ticked only when every bit of its flag is present in the
                        // role's permission, not just some of them.
                        values[FirstPermissionColumn + i] = (permission & PermissionColumns[i]) == PermissionColumns[i];
                    }
                    int index = _operationsGrid.Rows.Add(values);
                    // Tag links the row to its operation for GetSecurableOperations.
                    _operationsGrid.Rows[index].Tag = operation;
                }
            }
            finally
            {
                // Runs on the early return and on exceptions too, so later user edits still mark
                // the form dirty.
                _loading = false;
            }
        }

        /// <summary>
        /// The last part of the security domain, the component's type name.
        /// </summary>
        private static string GetModuleName(string securityDomain)
        {
            if (string.IsNullOrEmpty(securityDomain))
            {
                return string.Empty;
            }
            // Keeps the text after the last dot. For example, "A.B.ReportingModule" becomes
            // "ReportingModule", and a domain with no dot is shown whole.
            int dot = securityDomain.LastIndexOf('.');
            return dot < 0 ? securityDomain : securityDomain.Substring(dot + 1);
        }

        protected override void BeginApplyMetadata()
        {
            base.BeginApplyMetadata();
            int[] ids = { ModuleColumnMetadataId, OperationColumnMetadataId, ViewColumnMetadataId,
                AddColumnMetadataId, EditColumnMetadataId, DeleteColumnMetadataId };
            for (int i = 0; i < ids.Length; i++)
            {
                string text = AdministrationAddIn.Instance.Localizer[ids[i]];
                // An empty lookup keeps the designer's English header.
                if (!string.IsNullOrEmpty(text))
                {
                    _operationsGrid.Columns[i].HeaderText = text;
                }
            }
        }

        #endregion

        #region Event Handlers

        private void OperationsGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check boxes commit at once, so the change is seen without leaving the cell.
            if (_operationsGrid.IsCurrentCellDirty)
            {
                // Without this commit, a check box value only changes when the cell loses focus,
                // and CellValueChanged would fire late.
                _operationsGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void OperationsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means a header cell, which is not a data change.
            if (!_loading && e.RowIndex >= 0 && ParentBrariVanForm != null)
            {
                ParentBrariVanForm.IsDirty = true;
            }
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._operationsGrid = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this._operationsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _operationsGrid
            // 
            this._operationsGrid.AllowUserToAddRows = false;
            this._operationsGrid.AllowUserToDeleteRows = false;
            this._operationsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this._operationsGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Module", ReadOnly = true, FillWeight = 30 });
            this._operationsGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Operation", ReadOnly = true, FillWeight = 40 });
            this._operationsGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "View", FillWeight = 10 });
            this._operationsGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Add", FillWeight = 10 });
            this._operationsGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Edit", FillWeight = 10 });
            this._operationsGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Delete", FillWeight = 10 });
            this._operationsGrid.Dock = DockStyle.Fill;
            this._operationsGrid.Name = "_operationsGrid";
            this._operationsGrid.RowHeadersVisible = false;
            this._operationsGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this._operationsGrid.TabIndex = 0;
            this._operationsGrid.CurrentCellDirtyStateChanged += new EventHandler(this.OperationsGrid_CurrentCellDirtyStateChanged);
            this._operationsGrid.CellValueChanged += new DataGridViewCellEventHandler(this.OperationsGrid_CellValueChanged);
            // 
            // SecurityPolicyGridViewModules
            // 
            this.Controls.Add(this._operationsGrid);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SecurityPolicyGridViewModules";
            this.Size = new Size(450, 300);
            ((System.ComponentModel.ISupportInitialize)(this._operationsGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
