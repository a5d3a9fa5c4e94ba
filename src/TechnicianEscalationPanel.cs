/*
 * Stores which other technician the edited technician escalates to, as that technician's name in a
 * configuration section keyed by the edited technician's id. BindPanelToData loads the section,
 * fills a combo box with a no-escalation entry followed by technician names, and selects the
 * stored name. PostBindPanelToData attaches the change handler only after that, so the initial
 * selection does not count as an edit. Nothing is written until the parent form closes with OK,
 * and only if the selection changed and the technician has a non-zero id.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The Escalation tab of the technician dialog: the technician that work orders of this
    /// technician are escalated to. The choice is kept in the configuration section
    /// "TechnicianEscalation" (one parameter per technician id) and written when the dialog
    /// closes with OK, once the technician has its id.
    /// </summary>
    public class TechnicianEscalationPanel : BrariVanPanel
    {
        #region Constants

        private const string SectionName = "TechnicianEscalation";
        private const int DescriptionMetadataId = 96046;
        private const int EscalateToMetadataId = 96047;
        private const int NoEscalationMetadataId = 96048;

        #endregion

        #region Fields

        private readonly Technician _technician;
        /// <summary>
        /// Stays null until BindPanelToData runs; the close handler checks it before writing.
        /// </summary>
        private ConfigurationSection _configuration;
        /// <summary>
        /// Set by any selection change after binding. It gates the write in ParentForm_FormClosed.
        /// </summary>
        private bool _changed;
        private TableLayoutPanel _layoutPanel;
        private BrariVanLabel _descriptionLabel;
        private BrariVanLabeledComboBox _escalateToComboBox;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the panel for the technician edited in <paramref name="parentForm"/>.
        /// </summary>
        public TechnicianEscalationPanel(BrariVanForm parentForm)
            : base(parentForm)
        {
            InitializeComponent();
            // The parent's EditableObject must be a Technician; anything else makes this cast
            // throw.
            _technician = (Technician)parentForm.EditableObject;
            // The handler removes itself on the first close, so the section is written at most
            // once per subscription.
            parentForm.FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
        }

        #endregion

        #region Data binding

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            _configuration = ConfigurationSection.Load(SectionName);

            ComboBox comboBox = _escalateToComboBox.ComboBox;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Cleared first so that binding again does not duplicate the entries.
            comboBox.Items.Clear();
            // Index 0 is always this entry, and the close handler treats index 0 as no escalation
            // (a null value).
            comboBox.Items.Add(AdministrationAddIn.Instance.Localizer[NoEscalationMetadataId]);
            TechnicianInfoCollection technicians = AdministrationFactory.GetInstance(TDE.Credentials).GetAllTechnicianInfos(TDE.Credentials);
            foreach (TechnicianInfo technician in technicians)
            {
                // A technician does not escalate to itself.
                if (technician.Id != _technician.Id || _technician.Id == 0)
                {
                    comboBox.Items.Add(technician.Name);
                }
            }

            // A technician with id 0 has no parameter, so nothing is read. For id 42 the parameter
            // "42" is read.
            string escalateTo = _technician.Id == 0 ? null : _configuration.GetStringParameterValue(ParameterName, true);
            comboBox.SelectedIndex = 0;
            if (!string.IsNullOrEmpty(escalateTo))
            {
                // The stored name may not be among the listed technicians, so it goes through
                // EnsureValueIsInList before it is selected.
                EnsureValueIsInList(comboBox.Items, escalateTo);
                comboBox.SelectedItem = escalateTo;
            }
            // A null parent form leaves the combo box enabled.
            ReadOnly = ParentBrariVanForm != null && ParentBrariVanForm.ReadOnly;
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            // Attached only here, after BindPanelToData has set the selection, so those
            // programmatic changes neither set _changed nor mark the form dirty.
            _escalateToComboBox.ComboBox.SelectedIndexChanged += new EventHandler(EscalateToComboBox_SelectedIndexChanged);
        }

        #endregion

        #region Properties

        private string ParameterName
        {
            // Gives culture-independent digits, so the same id always maps to the same parameter
            // name, for example 42 → "42".
            get { return _technician.Id.ToString(CultureInfo.InvariantCulture); }
        }

        private bool ReadOnly
        {
            set { _escalateToComboBox.Enabled = !value; }
        }

        #endregion

        #region Event Handlers

        private void EscalateToComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _changed = true;
            if (ParentBrariVanForm != null)
            {
                ParentBrariVanForm.IsDirty = true;
            }
        }

        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).FormClosed -= new FormClosedEventHandler(ParentForm_FormClosed);
            // The technician has its id only after the dialog saved it.
            if (_changed && _configuration != null && ((Form)sender).DialogResult == DialogResult.OK && _technician.Id != 0)
            {
                // Index 0 writes null. Any other index writes the selected technician's name.
                string escalateTo = _escalateToComboBox.ComboBox.SelectedIndex > 0 ? _escalateToComboBox.ComboBox.SelectedItem as string : null;
                _configuration.SetParameterValue(ParameterName, escalateTo);
                // Saved immediately, separately from the parent form's own save.
                _configuration.SaveChanges();
            }
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._layoutPanel = new TableLayoutPanel();
            this._descriptionLabel = new BrariVanLabel();
            this._escalateToComboBox = new BrariVanLabeledComboBox();
            this._layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 1;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.Controls.Add(this._descriptionLabel, 0, 0);
            this._layoutPanel.Controls.Add(this._escalateToComboBox, 0, 1);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.Padding = new Padding(10);
            this._layoutPanel.RowCount = 2;
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.MaximumSize = new Size(400, 0);
            this._descriptionLabel.Margin = new Padding(0, 0, 0, 10);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Text = "Escalation";
            // 
            // _escalateToComboBox
            // 
            this._escalateToComboBox.Caption = "Escalate to:";
            this._escalateToComboBox.Name = "_escalateToComboBox";
            this._escalateToComboBox.Size = new Size(300, 40);
            this._escalateToComboBox.TabIndex = 0;
            // 
            // TechnicianEscalationPanel
            // 
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TechnicianEscalationPanel";
            this.SetMetadataId(this._descriptionLabel, DescriptionMetadataId);
            this.SetMetadataId(this._escalateToComboBox, EscalateToMetadataId);
            this.Size = new Size(420, 300);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
