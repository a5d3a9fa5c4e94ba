/*
 * Edits the outgoing mail settings held by the administration configuration manager through
 * WinForms data binding, and can send a test email with them. PreBindPanelToData fetches the SMTP
 * and POP3 configuration objects and a localized message, BindPanelToData points the binding
 * source at the SMTP object, and PostBindPanelToData seeds the unbound confirm box, subscribes
 * change handlers and syncs the authentication fields. Save persists the SMTP object and copies
 * its host and port into the POP3 configuration. The test button can save first, asks for a
 * recipient, sends the message and reports the outcome from the notification status.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.SystemNotification;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
  /// <summary>
  /// Panel represents Administration > Configuraiton > System > Smtp
  /// configurations panel.
  /// </summary>
  public class SmtpConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
  {
    /// <summary>
    /// Localization id used both for the panel title and for the label in the descriptor.
    /// </summary>
    private const int _panelMetadataId = 6238;
    private const int _panelHelpContextId = 1002;

    /// <summary>
    /// Format for each error summary, code in parentheses then message: code 5 with "Timeout" gives
    /// "(5): Timeout".
    /// </summary>
    private const string ErrorString = "({0}): {1}";

    /// <summary>
    /// Bound object behind every bound control; written by Save.
    /// </summary>
    private SmtpConfiguration _smtpConfiguration;
    /// <summary>
    /// Receives only host name and port from the SMTP settings on each save.
    /// </summary>
    private Pop3EmailConfiguration _pop3EmailConfiguration;
    private string _passwordsMustMatchMessage;

    /// <summary>
    /// Localization ids for the test email's result dialog, subject, body template and the save
    /// prompt.
    /// </summary>
    private int EmailSentSuccessfullyMetadataId = 3621;

    private int EmailSentSuccessfullyCaptionMetadataId = 3620;

    private int SubjectMessageMetadataId = 6046;

    private int BodyMessageMetadataId = 6047;

    private int SaveChangesDialogTitleMetadataId = 6049;

    private int SaveChangesDialogTextMetadataId = 6050;

    /// <summary>
    /// Constructor.
    /// </summary>
    public SmtpConfigurationPanel()
    {
      // Must run first, since it creates the controls and the binding source used by every later
      // step.
      InitializeComponent();

      HelpContextId = SmtpConfigurationPanel._panelHelpContextId;

      Title = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(SmtpConfigurationPanel._panelMetadataId);
      SmallIcon = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.EmailSmtpConfig_16x16;
      LargeImage = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.EmailSmtpConfig_48x48;

      this.Name = "SmtpConfigurationPanel";
    }

    /// <summary>
    /// Descriptor
    /// </summary>
    /// <returns>Configuration Panel Descriptor</returns>
    internal static ConfigurationPanelDescriptor GetDescriptor()
    {
      // Registers the panel with the factory under the same name the constructor gives the
      // control.
      return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                                              "SmtpConfigurationPanel",
                                              _panelMetadataId,
                                              BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.EmailSmtpConfig_16x16);
    }

    /// <summary>
    /// Prepare panel for data binding.
    /// </summary>
    protected override void PreBindPanelToData()
    {
      // The panel keeps the objects these properties return and edits them through the bindings.
      _smtpConfiguration = BrariVan.Business.Administration.Administration.ConfigurationManager.SmtpConfiguration;
      _pop3EmailConfiguration = BrariVan.Business.Administration.Administration.ConfigurationManager.Pop3EmailConfiguration;

      _passwordsMustMatchMessage =
        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(3099);
    }

    /// <summary>
    /// Bind panel to data
    /// </summary>
    protected override void BindPanelToData()
    {
      // Replaces the design-time type set in InitializeComponent with the live object, so
      // HostName, PortNumber, UserName, Password, Authenticate and EnableSsl are read from it.
      smtpConfigurationBindingSource.DataSource = _smtpConfiguration;
    }

    /// <summary>
    /// Post Bind.  
    /// </summary>
    protected override void PostBindPanelToData()
    {
      // The confirm box has no binding, so it starts equal to the bound password; otherwise
      // validation would flag a mismatch at once.
      confirmPasswordTextBox.Text = passwordTextBox.Text;

      // Subscribed after the confirm box is filled, so that assignment does not count as an edit.
      hostnameTextBox.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
      portNumberTextBox.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
      userNameTextBox.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
      passwordTextBox.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
      confirmPasswordTextBox.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
      authenticateCheckBox.CheckedChanged += new EventHandler(TextBox_TextChanged);
      enableSslCheckBox.CheckedChanged += new EventHandler(TextBox_TextChanged);

      // Runs the handler once by hand to match the read-only state to the bound Authenticate
      // value; the handler ignores its arguments, so nulls are fine.
      authenticateCheckBox_CheckStateChanged(null, null);
    }

    #region Panel state change code

    /// <summary>
    /// Shared by every text box and both check boxes; any edit reports PanelDataChanged.
    /// </summary>
    void TextBox_TextChanged(object sender, EventArgs e)
    {
      DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
    }

    /// <summary>
    /// Save changes in current panel.
    /// </summary>
    public void Save()
    {
      // Nothing is written when no edit was reported.
      if (IsDirty)
      {
        // save configuration
        _smtpConfiguration.SaveChanges();

        //also write the same settings to the email monitor configuration
        UpdateEmailMonitorConfiguration();

        // Reported only after both configurations have been written.
        DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
      }
    }

    /// <summary>
    /// Updates the mail monitor configuration to force it to use the smtp 
    /// configuration settings for all outgoing mail.  We need to do this 
    /// until the smtp configuration handles encrypted mail.
    /// </summary>
    private void UpdateEmailMonitorConfiguration()
    {
      // User name, password and SSL are not copied; only the server and port reach the POP3
      // configuration.
      _pop3EmailConfiguration.SmtpServer = _smtpConfiguration.HostName;
      _pop3EmailConfiguration.SmtpPort = _smtpConfiguration.PortNumber;

      _pop3EmailConfiguration.SaveChanges();
    }

    /// <summary>
    /// Cancel current the current changes made in the panel if any.
    /// </summary>
    public void Cancel()
    {
      
    }
    #endregion

    private void authenticateCheckBox_CheckStateChanged(object sender, EventArgs e)
    {
      // ReadOnly keeps the values and bindings in place while blocking edits when authentication
      // is off.
      userNameTextBox.ReadOnly = ! authenticateCheckBox.Checked;
      passwordTextBox.ReadOnly = ! authenticateCheckBox.Checked;
      confirmPasswordTextBox.ReadOnly = ! authenticateCheckBox.Checked;

      if (authenticateCheckBox.Checked)
      {
        // Fires Validating on all child controls, so a password mismatch is flagged as soon as
        // authentication is switched on.
        this.ValidateChildren();
      }
    }

    /// <summary>
    /// Handles Validating for both the password and confirm boxes; needs the panel to sit in a
    /// BrariVanForm, since the cast throws for any other parent form.
    /// </summary>
    private void passwordTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      ErrorProvider errorProvider = ((BrariVanForm)ParentForm).ErrorProvider;

      // Tests the bound Authenticate property, not the check box itself.
      if (_smtpConfiguration.Authenticate)
      {
        // Exact, case-sensitive comparison: "abc" and "ABC" count as different.
        if (passwordTextBox.Text.Equals(confirmPasswordTextBox.Text) == false)
        {
          errorProvider.SetError(passwordTextBox.TextBox, _passwordsMustMatchMessage);
          errorProvider.SetError(confirmPasswordTextBox.TextBox, _passwordsMustMatchMessage);
          // Cancelling marks the boxes and refuses OK and Apply until both match.
          e.Cancel = true;
        }
        else
        {
          // An empty string clears the error icon on each box.
          errorProvider.SetError(passwordTextBox.TextBox, "");
          errorProvider.SetError(confirmPasswordTextBox.TextBox, "");
        }
      }
      else
      {
        errorProvider.SetError(passwordTextBox.TextBox, "");
        errorProvider.SetError(confirmPasswordTextBox.TextBox, "");
      }
    }

    private void sendTestEmailButton_Click(object sender, EventArgs e)
    {
      // If the panel was changed, we need to get the new updated values.
      if (IsDirty)
      {

        DialogResult dialogResult = 
          AdministrationAddIn.Instance.ShowDialog(SaveChangesDialogTextMetadataId,
                                                  SaveChangesDialogTitleMetadataId,
                                                  MessageBoxButtons.YesNoCancel,
                                                  MessageBoxIcon.Question);

        // Cancel stops everything, Yes saves before sending, and No goes on to send without
        // saving.
        switch (dialogResult)
        {
          case DialogResult.Cancel:
            {
              return;
            }
          case DialogResult.Yes:
            {
              Save();
              break;
            }
        }
      }

      BrariVan.Core.BOM.Notification.Message message = new BrariVan.Core.BOM.Notification.Message();
      // Nothing is sent unless the recipient dialog returns OK.
      DialogResult buildMessageResult = BuildMessage(message);

      if (buildMessageResult == System.Windows.Forms.DialogResult.OK)
      {
        // The sending of the message can take some time so process pending events first to keep
        // the gui from locking up
        System.Windows.Forms.Application.DoEvents();

        // Send the message and show the result
        int retval;
        using (new BrariVan.Application.Framework.WinForms.WaitCursor())
        {
          // The number returned by Send is passed to the notification factory to fetch the
          // resulting message and its status.
          retval = Email.Send(message);

          message = SystemNotificationFactory.GetInstance(null).GetNotificationMessage(retval);
        }

        // Three outcomes: listed errors, no message found, or success.
        if (message != null && message.Status.ErrorSummaries.Count > 0)
        {
          StringBuilder errorString = new StringBuilder();
          foreach (ErrorSummary summary in message.Status.ErrorSummaries)
          {
            // Entries are joined with no separator, e.g. "(5): Timeout(7): Refused".
            errorString.Append(String.Format(SmtpConfigurationPanel.ErrorString, summary.Code, summary.ErrorMessage));
          }
          TDE.ShowErrorDialog(AdministrationModuleErrorCode.SendingClickOnceEmailError, errorString.ToString());
        }
        else if (message == null)
        {
          // No error returned, but no message to lookup so give generic error.
          TDE.ShowErrorDialog(AdministrationModuleErrorCode.SendingClickOnceEmailUnknownError);
        }
        else
        {
          // Assume the email was sent successfully
          TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(EmailSentSuccessfullyMetadataId),
            AdministrationAddIn.Instance.Localizer.GetLabelLocalized(EmailSentSuccessfullyCaptionMetadataId), 
            MessageBoxButtons.OK, 
            MessageBoxIcon.Information);
        }
      }
    }

    /// <summary>
    /// Fills the message only on OK and returns the dialog result, so the caller can tell a cancel
    /// apart.
    /// </summary>
    private DialogResult BuildMessage(BrariVan.Core.BOM.Notification.Message message)
    {
      DialogResult result = DialogResult.OK;
      using (ToAddressDialog dialog = new ToAddressDialog())
      {
        result = dialog.ShowDialog();
        if (result == System.Windows.Forms.DialogResult.OK)
        {
          message.ToAddresses.Add(dialog.ToAddress);
          // The sender address is read from ToAddressValue after the recipient is added; the
          // display name comes from TDE.Credentials.
          message.FromAddress = new FromAddress(message.ToAddressValue, TDE.Credentials.FullName);
          message.Subject = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(SubjectMessageMetadataId);

          string LocalizedMessageTextTag = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(BodyMessageMetadataId);
          // Placeholder {0} gets the host and {1} the port, taken from the text boxes, so unsaved
          // edits appear in the body, e.g. port 587 typed but not saved.
          message.Body = string.Format(LocalizedMessageTextTag, hostnameTextBox.TextBox.Text, portNumberTextBox.TextBox.Text);
        }
      }
      return result;
    }

    string IConfigurationPanel.Name
    {
      get
      {
        // Returns the control's Name, "SmtpConfigurationPanel", as set in the constructor and
        // InitializeComponent.
        return base.Name;
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // The container owns the binding source and the layout organizer, both created with it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.hostnameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
      this.smtpConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.authenticateCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
      this.userNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
      this.passwordTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
      this.confirmPasswordTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
      this.portNumberTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
      this.smtpDescriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
      this.enableSslCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
      this.sendTestEmailButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.smtpConfigurationBindingSource)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // hostnameTextBox
      // 
      this.hostnameTextBox.Caption = "SMTP host name:";
      this.hostnameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpConfigurationBindingSource, "HostName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
      this.hostnameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.hostnameTextBox.FormKey = null;
      this.hostnameTextBox.HasPaddingForErrorIcon = true;
      this.hostnameTextBox.Location = new System.Drawing.Point(0, 23);
      this.hostnameTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
      this.hostnameTextBox.Name = "hostnameTextBox";
      this.hostnameTextBox.Size = new System.Drawing.Size(329, 35);
      this.hostnameTextBox.TabIndex = 0;
      // 
      // smtpConfigurationBindingSource
      // 
      this.smtpConfigurationBindingSource.DataSource = typeof(BrariVan.Core.SystemNotification.SmtpConfiguration);
      // 
      // authenticateCheckBox
      // 
      this.authenticateCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.authenticateCheckBox.AutoSize = true;
      this.authenticateCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.smtpConfigurationBindingSource, "Authenticate", true));
      this.authenticateCheckBox.Location = new System.Drawing.Point(0, 140);
      this.authenticateCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
      this.authenticateCheckBox.Name = "authenticateCheckBox";
      this.authenticateCheckBox.Size = new System.Drawing.Size(441, 17);
      this.authenticateCheckBox.TabIndex = 3;
      this.authenticateCheckBox.Text = "SMTP requires authentication";
      this.authenticateCheckBox.UseVisualStyleBackColor = true;
      this.authenticateCheckBox.CheckStateChanged += new System.EventHandler(this.authenticateCheckBox_CheckStateChanged);
      // 
      // userNameTextBox
      // 
      this.userNameTextBox.Caption = "User name:";
      this.userNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpConfigurationBindingSource, "UserName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
      this.userNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.userNameTextBox.FormKey = null;
      this.userNameTextBox.HasPaddingForErrorIcon = true;
      this.userNameTextBox.Location = new System.Drawing.Point(20, 167);
      this.userNameTextBox.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
      this.userNameTextBox.Name = "userNameTextBox";
      this.userNameTextBox.Size = new System.Drawing.Size(200, 35);
      this.userNameTextBox.TabIndex = 4;
      // 
      // passwordTextBox
      // 
      this.passwordTextBox.Caption = "Password:";
      this.passwordTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpConfigurationBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
      this.passwordTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.passwordTextBox.FormKey = null;
      this.passwordTextBox.HasPaddingForErrorIcon = true;
      this.passwordTextBox.Location = new System.Drawing.Point(20, 212);
      this.passwordTextBox.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
      this.passwordTextBox.Name = "passwordTextBox";
      this.passwordTextBox.PasswordChar = '*';
      this.passwordTextBox.Size = new System.Drawing.Size(200, 35);
      this.passwordTextBox.TabIndex = 5;
      this.passwordTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.passwordTextBox_Validating);
      // 
      // confirmPasswordTextBox
      // 
      this.confirmPasswordTextBox.Caption = "Confirm password:";
      this.confirmPasswordTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.confirmPasswordTextBox.FormKey = null;
      this.confirmPasswordTextBox.HasPaddingForErrorIcon = true;
      this.confirmPasswordTextBox.Location = new System.Drawing.Point(20, 257);
      this.confirmPasswordTextBox.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
      this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
      this.confirmPasswordTextBox.PasswordChar = '*';
      this.confirmPasswordTextBox.Size = new System.Drawing.Size(200, 35);
      this.confirmPasswordTextBox.TabIndex = 6;
      this.confirmPasswordTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.passwordTextBox_Validating);
      // 
      // portNumberTextBox
      // 
      this.portNumberTextBox.Caption = "Port number:";
      this.portNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpConfigurationBindingSource, "PortNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
      this.portNumberTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.portNumberTextBox.FormKey = null;
      this.portNumberTextBox.HasPaddingForErrorIcon = true;
      this.portNumberTextBox.Location = new System.Drawing.Point(0, 68);
      this.portNumberTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
      this.portNumberTextBox.Name = "portNumberTextBox";
      this.portNumberTextBox.Size = new System.Drawing.Size(123, 35);
      this.portNumberTextBox.TabIndex = 1;
      // 
      // smtpDescriptionLabel
      // 
      this.smtpDescriptionLabel.AutoSize = true;
      this.smtpDescriptionLabel.IsRequired = false;
      this.smtpDescriptionLabel.Location = new System.Drawing.Point(3, 0);
      this.smtpDescriptionLabel.Name = "smtpDescriptionLabel";
      this.smtpDescriptionLabel.Size = new System.Drawing.Size(341, 13);
      this.smtpDescriptionLabel.TabIndex = 7;
      this.smtpDescriptionLabel.Text = "Configuration settings for automated emails sent by the BrariVan! server.";
      // 
      // enableSslCheckBox
      // 
      this.enableSslCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.enableSslCheckBox.AutoSize = true;
      this.enableSslCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.smtpConfigurationBindingSource, "EnableSsl", true));
      this.enableSslCheckBox.Location = new System.Drawing.Point(0, 113);
      this.enableSslCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
      this.enableSslCheckBox.Name = "enableSslCheckBox";
      this.enableSslCheckBox.Size = new System.Drawing.Size(441, 17);
      this.enableSslCheckBox.TabIndex = 2;
      this.enableSslCheckBox.Text = "This server requires an encrypted connection (SSL)";
      this.enableSslCheckBox.UseVisualStyleBackColor = true;
      // 
      // sendTestEmailButton
      // 
      this.sendTestEmailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.sendTestEmailButton.AutoSize = true;
      this.sendTestEmailButton.Location = new System.Drawing.Point(381, 312);
      this.sendTestEmailButton.Margin = new System.Windows.Forms.Padding(15, 10, 5, 0);
      this.sendTestEmailButton.Name = "sendTestEmailButton";
      this.sendTestEmailButton.Size = new System.Drawing.Size(75, 23);
      this.sendTestEmailButton.TabIndex = 8;
      this.sendTestEmailButton.Text = "Send e-mail";
      this.sendTestEmailButton.UseVisualStyleBackColor = true;
      this.sendTestEmailButton.Click += new System.EventHandler(this.sendTestEmailButton_Click);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.hostnameTextBox, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.authenticateCheckBox, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.userNameTextBox, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.passwordTextBox, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.confirmPasswordTextBox, 0, 7);
      this.tableLayoutPanel1.Controls.Add(this.portNumberTextBox, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.smtpDescriptionLabel, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.enableSslCheckBox, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.sendTestEmailButton, 0, 8);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 9;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(461, 335);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // tableLayoutOrganizer1
      // 
      this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
      // 
      // SmtpConfigurationPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.tableLayoutPanel1);
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new MetadataLeaf();
      metadataLeaf1.ComponentName = "BrariVanLabeledTextBox";
      metadataLeaf1.Id = 3599;
      metadataLeaf1.ThisComponent = this.hostnameTextBox;
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new MetadataLeaf();
      metadataLeaf2.ComponentName = "authenticateCheckBox";
      metadataLeaf2.Id = 3601;
      metadataLeaf2.ThisComponent = this.authenticateCheckBox;
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new MetadataLeaf();
      metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
      metadataLeaf4.Id = 3602;
      metadataLeaf4.ThisComponent = this.userNameTextBox;
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new MetadataLeaf();
      metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
      metadataLeaf6.Id = 3603;
      metadataLeaf6.ThisComponent = this.passwordTextBox;
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new MetadataLeaf();
      metadataLeaf8.ComponentName = "BrariVanLabeledTextBox";
      metadataLeaf8.Id = 3604;
      metadataLeaf8.ThisComponent = this.confirmPasswordTextBox;
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new MetadataLeaf();
      metadataLeaf10.ComponentName = "BrariVanLabeledTextBox";
      metadataLeaf10.Id = 3600;
      metadataLeaf10.ThisComponent = this.portNumberTextBox;
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new MetadataLeaf();
      metadataLeaf12.ComponentName = "smtpDescriptionLabel";
      metadataLeaf12.Id = 3598;
      metadataLeaf12.ThisComponent = this.smtpDescriptionLabel;
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new MetadataLeaf();
      metadataLeaf14.ComponentName = "enableSslCheckBox";
      metadataLeaf14.Id = 5084;
      metadataLeaf14.ThisComponent = this.enableSslCheckBox;
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new MetadataLeaf();
      metadataLeaf16.ComponentName = "sendTestEmailButton";
      metadataLeaf16.Id = 6054;
      metadataLeaf16.ThisComponent = this.sendTestEmailButton;
      this.MetadataIds.Add(metadataLeaf1);
      this.MetadataIds.Add(metadataLeaf2);
      this.MetadataIds.Add(metadataLeaf4);
      this.MetadataIds.Add(metadataLeaf6);
      this.MetadataIds.Add(metadataLeaf8);
      this.MetadataIds.Add(metadataLeaf10);
      this.MetadataIds.Add(metadataLeaf12);
      this.MetadataIds.Add(metadataLeaf14);
      this.MetadataIds.Add(metadataLeaf16);
      this.Name = "SmtpConfigurationPanel";
      this.Size = new System.Drawing.Size(461, 335);
      this.ConsolidateMetadataIds();
      ((System.ComponentModel.ISupportInitialize)(this.smtpConfigurationBindingSource)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Container holding the components that must be disposed with the panel.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private BrariVanLabeledTextBox hostnameTextBox;
    private BrariVanCheckBox authenticateCheckBox;
    private BrariVanLabeledTextBox userNameTextBox;
    private BrariVanLabeledTextBox passwordTextBox;
    private BrariVanLabeledTextBox confirmPasswordTextBox;
    private BrariVanLabeledTextBox portNumberTextBox;
    private TableLayoutOrganizer tableLayoutOrganizer1;
    /// <summary>
    /// Links the controls to the live SMTP configuration; text bindings push values on validation.
    /// </summary>
    private BindingSource smtpConfigurationBindingSource;
    private BrariVanLabel smtpDescriptionLabel;
    private BrariVanCheckBox enableSslCheckBox;
    private BrariVanButton sendTestEmailButton;
    private TableLayoutPanel tableLayoutPanel1;
  }
}
