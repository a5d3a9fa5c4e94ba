/*
 * Displays one system log entry read from the focused row of a grid that the caller passes in, and
 * lets the user step through the rows next to it. The grid's focused row handle is the only state
 * the dialog and the grid share: the constructor builds the controls and then fills them from that
 * handle. Previous and Next change the handle on the grid itself and then refill the controls.
 * Each caption and button is also registered with a metadata id in MetadataIds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.SystemLog;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Shows the entry focused in a system log grid: its type, date and full message. Previous
    /// and Next move the grid's focus and show that entry.
    /// </summary>
    public class SystemLogEventDetailsDialog : BrariVanDialog
    {
        #region Constants

        private const string EventTypeIdColumnName = "SystemLogEventTypeId";
        private const string EventTypeColumnName = "SystemLogEventTypeName";
        private const string DateColumnName = "CreateDate";
        private const string MessageColumnName = "messageLocalSubst";
        private const string DetailsColumnName = "Details";

        private const int DialogTitleMetadataId = 96037;
        private const int TypeMetadataId = 96038;
        private const int DateMetadataId = 96039;
        private const int MessageMetadataId = 96040;
        private const int PreviousMetadataId = 96041;
        private const int NextMetadataId = 96042;
        private const int CloseMetadataId = 96043;

        #endregion

        #region Fields

        /// <summary>
        /// The caller's grid. The dialog both reads rows from it and writes its focused row handle,
        /// so moving through entries here also moves the grid's own focus.
        /// </summary>
        private readonly BrariVanGrid _grid;
        private TableLayoutPanel _layoutPanel;
        private PictureBox _typePictureBox;
        private BrariVanLabel _typeCaptionLabel;
        private BrariVanLabel _typeLabel;
        private BrariVanLabel _dateCaptionLabel;
        private BrariVanLabel _dateLabel;
        private BrariVanLabel _messageCaptionLabel;
        private TextBox _messageTextBox;
        private FlowLayoutPanel _buttonPanel;
        private BrariVanButton _previousButton;
        private BrariVanButton _nextButton;
        private BrariVanButton _closeButton;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the dialog for the entry focused in <paramref name="systemLogGrid"/>.
        /// </summary>
        public SystemLogEventDetailsDialog(BrariVanGrid systemLogGrid)
        {
            if (systemLogGrid == null)
            {
                throw new ArgumentNullException("systemLogGrid");
            }
            _grid = systemLogGrid;
            // Must run before ShowFocusedEntry, which writes to the labels and buttons created
            // here; those fields are null until then.
            InitializeComponent();
            ShowFocusedEntry();
        }

        #endregion

        #region Methods

        private int FocusedRowHandle
        {
            get { return _grid.ActiveView.FocusedRowHandle; }
        }

        private void ShowFocusedEntry()
        {
            int rowHandle = FocusedRowHandle;
            // For a handle that is not a data row, typeId and date stay null. Every field then
            // shows empty text, no icon is shown, and both navigation buttons are disabled.
            bool isDataRow = _grid.IsDataRow(rowHandle);
            object typeId = isDataRow ? _grid.GetRowCellValue(rowHandle, EventTypeIdColumnName) : null;
            object date = isDataRow ? _grid.GetRowCellValue(rowHandle, DateColumnName) : null;

            _typeLabel.Text = isDataRow ? Convert.ToString(_grid.GetRowCellValue(rowHandle, EventTypeColumnName)) : string.Empty;
            // A DateTime is shown with the culture's full date and long time pattern ("F"). Any
            // other value goes through Convert.ToString, so null or DBNull gives empty text.
            _dateLabel.Text = date is DateTime ? ((DateTime)date).ToString("F") : Convert.ToString(date);
            // The message, then its details (the hidden Details column), a blank line between.
            _messageTextBox.Text = isDataRow ? (Convert.ToString(_grid.GetRowCellValue(rowHandle, MessageColumnName)) + Environment.NewLine
                + Environment.NewLine + Convert.ToString(_grid.GetRowCellValue(rowHandle, DetailsColumnName))).Trim() : string.Empty;
            // The icon is chosen from the numeric type id column, not from the displayed type
            // name.
            _typePictureBox.Image = GetEventTypeImage(typeId);

            // Each button depends on whether the neighbouring handle is a data row. For example,
            // at handle 0 IsDataRow(-1) is tested, and if it is false Previous is disabled.
            _previousButton.Enabled = isDataRow && _grid.IsDataRow(rowHandle - 1);
            _nextButton.Enabled = isDataRow && _grid.IsDataRow(rowHandle + 1);
        }

        private static Image GetEventTypeImage(object typeId)
        {
            // A missing type id clears the picture box instead of throwing in Convert.ToInt32.
            if (typeId == null || typeId is DBNull)
            {
                return null;
            }
            // Error and Warning share one icon. Information has its own, and every other value
            // falls to the system icon. A value that Convert.ToInt32 cannot convert throws.
            switch ((EventType)Convert.ToInt32(typeId))
            {
                case EventType.Error:
                case EventType.Warning:
                    return Resources.SystemLogEventTypeError_16x16;
                case EventType.Information:
                    return Resources.SystemLogEventTypeInformation_16x16;
                default:
                    return Resources.SystemLogEventTypeSystem_16x16;
            }
        }

        /// <summary>
        /// The target handle is checked again here, so an offset that leads off the data rows
        /// leaves both the focus and the display unchanged.
        /// </summary>
        private void MoveFocus(int offset)
        {
            int rowHandle = FocusedRowHandle + offset;
            if (_grid.IsDataRow(rowHandle))
            {
                // ShowFocusedEntry reads the handle back through FocusedRowHandle, so the grid
                // must be updated first.
                _grid.ActiveView.FocusedRowHandle = rowHandle;
                ShowFocusedEntry();
            }
        }

        #endregion

        #region Event Handlers

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            MoveFocus(-1);
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            MoveFocus(1);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Column 0 is a fixed 24 pixels for the 16x16 icon, column 1 sizes to the captions and
        /// column 2 takes the remaining width. Row 3, the message box, takes the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            this._layoutPanel = new TableLayoutPanel();
            this._typePictureBox = new PictureBox();
            this._typeCaptionLabel = new BrariVanLabel();
            this._typeLabel = new BrariVanLabel();
            this._dateCaptionLabel = new BrariVanLabel();
            this._dateLabel = new BrariVanLabel();
            this._messageCaptionLabel = new BrariVanLabel();
            this._messageTextBox = new TextBox();
            this._buttonPanel = new FlowLayoutPanel();
            this._previousButton = new BrariVanButton();
            this._nextButton = new BrariVanButton();
            this._closeButton = new BrariVanButton();
            this._layoutPanel.SuspendLayout();
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 3;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.Controls.Add(this._typePictureBox, 0, 0);
            this._layoutPanel.Controls.Add(this._typeCaptionLabel, 1, 0);
            this._layoutPanel.Controls.Add(this._typeLabel, 2, 0);
            this._layoutPanel.Controls.Add(this._dateCaptionLabel, 1, 1);
            this._layoutPanel.Controls.Add(this._dateLabel, 2, 1);
            this._layoutPanel.Controls.Add(this._messageCaptionLabel, 1, 2);
            this._layoutPanel.Controls.Add(this._messageTextBox, 0, 3);
            this._layoutPanel.Controls.Add(this._buttonPanel, 0, 4);
            this._layoutPanel.SetColumnSpan(this._messageCaptionLabel, 2);
            this._layoutPanel.SetColumnSpan(this._messageTextBox, 3);
            this._layoutPanel.SetColumnSpan(this._buttonPanel, 3);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.Padding = new Padding(10);
            this._layoutPanel.RowCount = 5;
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._layoutPanel.RowStyles.Add(new RowStyle());
            // 
            // _typePictureBox
            // 
            this._typePictureBox.Name = "_typePictureBox";
            this._typePictureBox.Size = new Size(16, 16);
            // 
            // captions and values
            // 
            this._typeCaptionLabel.AutoSize = true;
            this._typeCaptionLabel.Name = "_typeCaptionLabel";
            this._typeCaptionLabel.Text = "Type:";
            this._typeLabel.AutoSize = true;
            this._typeLabel.Name = "_typeLabel";
            this._dateCaptionLabel.AutoSize = true;
            this._dateCaptionLabel.Name = "_dateCaptionLabel";
            this._dateCaptionLabel.Text = "Date:";
            this._dateLabel.AutoSize = true;
            this._dateLabel.Name = "_dateLabel";
            this._messageCaptionLabel.AutoSize = true;
            this._messageCaptionLabel.Margin = new Padding(3, 10, 3, 3);
            this._messageCaptionLabel.Name = "_messageCaptionLabel";
            this._messageCaptionLabel.Text = "Description:";
            // 
            // _messageTextBox
            // 
            this._messageTextBox.Dock = DockStyle.Fill;
            this._messageTextBox.Multiline = true;
            this._messageTextBox.Name = "_messageTextBox";
            this._messageTextBox.ReadOnly = true;
            this._messageTextBox.ScrollBars = ScrollBars.Vertical;
            this._messageTextBox.TabIndex = 0;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.AutoSize = true;
            this._buttonPanel.Controls.Add(this._closeButton);
            this._buttonPanel.Controls.Add(this._nextButton);
            this._buttonPanel.Controls.Add(this._previousButton);
            this._buttonPanel.Dock = DockStyle.Fill;
            this._buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this._buttonPanel.Name = "_buttonPanel";
            this._previousButton.Name = "_previousButton";
            this._previousButton.TabIndex = 1;
            this._previousButton.Text = "Previous";
            this._previousButton.Click += new EventHandler(this.PreviousButton_Click);
            this._nextButton.Name = "_nextButton";
            this._nextButton.TabIndex = 2;
            this._nextButton.Text = "Next";
            this._nextButton.Click += new EventHandler(this.NextButton_Click);
            this._closeButton.DialogResult = DialogResult.Cancel;
            this._closeButton.Name = "_closeButton";
            this._closeButton.TabIndex = 3;
            this._closeButton.Text = "Close";
            // 
            // SystemLogEventDetailsDialog
            // 
            this.CancelButton = this._closeButton;
            this.ClientSize = new Size(480, 360);
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormMetadataId = DialogTitleMetadataId;
            this.MaximizeBox = false;
            this.Name = "SystemLogEventDetailsDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Event Details";
            AddMetadata(this._typeCaptionLabel, TypeMetadataId);
            AddMetadata(this._dateCaptionLabel, DateMetadataId);
            AddMetadata(this._messageCaptionLabel, MessageMetadataId);
            AddMetadata(this._previousButton, PreviousMetadataId);
            AddMetadata(this._nextButton, NextMetadataId);
            AddMetadata(this._closeButton, CloseMetadataId);
            this._buttonPanel.ResumeLayout(false);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The leaf is keyed by control.Name, so the Name must already be set. In
        /// InitializeComponent every call comes after the names are assigned.
        /// </summary>
        private void AddMetadata(Control control, int metadataId)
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
