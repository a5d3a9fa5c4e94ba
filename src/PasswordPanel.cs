/*
 * Keeps a password that changes only when both masked text boxes hold the same text. Typing in
 * either box runs PasswordText_TextChanged, which sets or clears the mismatch error on the confirm
 * box. When the matching text differs from the stored value, it stores that text and raises
 * PasswordChanged, then PropertyChanged. Setting Password from code fills both boxes under the
 * _settingPassword guard, so those TextChanged calls return early and neither event is raised.
 * Validation is cancelled while the boxes differ.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// A description and a password entered twice. <see cref="Password"/> takes the typed value
    /// once both boxes agree; then <see cref="PropertyChanged"/> and PasswordChanged are raised
    /// (the latter is what data binding listens to). Used by the database password panel and
    /// the user preferences dialog.
    /// </summary>
    public class PasswordPanel : BrariVanPanel, INotifyPropertyChanged
    {
        #region Constants

        private const int PasswordsDoNotMatchMetadataId = 3099;
        private const char PasswordCharacter = '*';

        #endregion

        #region Fields

        /// <summary>
        /// Starts empty, so two empty boxes already match it and raise no event until the user
        /// types something different.
        /// </summary>
        private string _password = string.Empty;
        /// <summary>
        /// True only while the Password setter writes the boxes; the TextChanged handler returns
        /// early while it is set.
        /// </summary>
        private bool _settingPassword;
        private ErrorProvider _errorProvider;
        private TableLayoutPanel _layoutPanel;
        private BrariVanLabel descriptionLabel;
        private BrariVanLabeledTextBox passwordTextBox;
        private BrariVanLabeledTextBox passwordConfirmTextBox;

        #endregion

        #region Events

        /// <summary>
        /// Raised when <see cref="Password"/> changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when <see cref="Password"/> changes; data binding pushes the value on it.
        /// </summary>
        public event EventHandler PasswordChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="PasswordPanel"/>.
        /// </summary>
        public PasswordPanel()
        {
            InitializeComponent();
            // Both boxes share one handler, so an edit in either one re-checks the match.
            passwordTextBox.Control.TextChanged += new EventHandler(PasswordText_TextChanged);
            passwordConfirmTextBox.Control.TextChanged += new EventHandler(PasswordText_TextChanged);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The password: set, it fills both boxes; read, it is the last value typed identically
        /// in both.
        /// </summary>
        [Bindable(true)]
        [DefaultValue("")]
        public string Password
        {
            get { return _password; }
            set
            {
                // Without the guard, the first box assignment would leave the boxes briefly
                // different and the handler could set the mismatch error.
                _settingPassword = true;
                try
                {
                    // Null becomes empty, so the getter never returns null.
                    _password = value ?? string.Empty;
                    passwordTextBox.Text = _password;
                    passwordConfirmTextBox.Text = _password;
                    // The boxes now agree, so any mismatch message left from earlier typing is
                    // cleared.
                    _errorProvider.SetError(passwordConfirmTextBox, string.Empty);
                }
                finally
                {
                    // Reset in finally, so an exception from a box assignment cannot leave later
                    // typing ignored.
                    _settingPassword = false;
                }
            }
        }

        /// <summary>
        /// True when both boxes hold the same text.
        /// </summary>
        [Browsable(false)]
        public bool PasswordsMatch
        {
            // Plain string equality, so two empty boxes count as matching.
            get { return passwordTextBox.Text == passwordConfirmTextBox.Text; }
        }

        #endregion

        #region Methods

        private void PasswordText_TextChanged(object sender, EventArgs e)
        {
            if (_settingPassword)
            {
                return;
            }

            if (PasswordsMatch)
            {
                _errorProvider.SetError(passwordConfirmTextBox, string.Empty);
                // Example: stored "abc", user types "abcd" then "abcd" in the confirm box; the
                // boxes match, "abcd" differs from "abc", so it is stored and the events fire
                // once, while retyping the same text raises nothing.
                if (_password != passwordTextBox.Text)
                {
                    _password = passwordTextBox.Text;
                    OnPasswordChanged();
                }
            }
            else if (passwordConfirmTextBox.Text.Length > 0)
            {
                // Reached only when the confirm box has text, so filling the first box alone shows
                // no error yet.
                _errorProvider.SetError(passwordConfirmTextBox,
                    AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PasswordsDoNotMatchMetadataId));
            }
        }

        /// <summary>
        /// Raises PasswordChanged and PropertyChanged.
        /// </summary>
        protected virtual void OnPasswordChanged()
        {
            // PasswordChanged is raised before PropertyChanged, and each only when it has
            // subscribers.
            if (PasswordChanged != null)
            {
                PasswordChanged(this, EventArgs.Empty);
            }
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Password"));
            }
        }

        /// <summary>
        /// Validation fails while the two boxes differ.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // Checks the boxes' current text, not the stored password, so an unconfirmed edit
            // blocks validation even though Password still holds the old value.
            if (!PasswordsMatch)
            {
                _errorProvider.SetError(passwordConfirmTextBox,
                    AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PasswordsDoNotMatchMetadataId));
                e.Cancel = true;
            }
            // Called after Cancel is set, so base processing sees the cancelled state.
            base.OnValidating(e);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._layoutPanel = new TableLayoutPanel();
            this.descriptionLabel = new BrariVanLabel();
            this.passwordTextBox = new BrariVanLabeledTextBox();
            this.passwordConfirmTextBox = new BrariVanLabeledTextBox();
            this._errorProvider = new ErrorProvider();
            this._layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 1;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
            this._layoutPanel.Controls.Add(this.passwordTextBox, 0, 1);
            this._layoutPanel.Controls.Add(this.passwordConfirmTextBox, 0, 2);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.RowCount = 3;
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle());
            this._layoutPanel.RowStyles.Add(new RowStyle());
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Margin = new Padding(0, 0, 0, 10);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Password";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.passwordTextBox.Caption = "Password:";
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = PasswordCharacter;
            this.passwordTextBox.Size = new Size(300, 35);
            this.passwordTextBox.TabIndex = 0;
            // 
            // passwordConfirmTextBox
            // 
            this.passwordConfirmTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.passwordConfirmTextBox.Caption = "Confirm password:";
            this.passwordConfirmTextBox.Name = "passwordConfirmTextBox";
            this.passwordConfirmTextBox.PasswordChar = PasswordCharacter;
            this.passwordConfirmTextBox.Size = new Size(300, 35);
            this.passwordConfirmTextBox.TabIndex = 1;
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // PasswordPanel
            // 
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PasswordPanel";
            this.Size = new Size(380, 117);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
