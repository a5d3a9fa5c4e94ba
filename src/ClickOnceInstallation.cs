/*
 * Shows an administration panel that displays the click-once client installer link and e-mails it
 * to technicians picked from a list. PreBindPanelToData fills a list picker with technicians that
 * have an e-mail address and hides every column but Name. BindPanelToData builds the link from the
 * deployment web URL, or else from the share directory. PostBindPanelToData reads the SourceList
 * set in PreBindPanelToData, so that method must run first; it then toggles the instruction labels
 * and wires the selection event that enables the send button. The send click sets recipients and a
 * sender, sends an HTML message, and reads it back by id to report errors or success.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Reflection;

    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.DataAccess;
    using BrariVan.Business.Administration;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Utility.Common;
    using BrariVan.Utility.Threading;

    using BrariVan.Core.BOM.Notification;
    using BrariVan.Core.Credential;
    using BrariVan.Core.SystemNotification;

    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
    using BrariVan.Core.Localization;

    using Message = BrariVan.Core.BOM.Notification.Message;

    public class ClickOnceInstallation : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Private Variables

        /// <summary>
        /// Formats one error summary as the code in parentheses followed by the message; summaries
        /// are joined with no separator, e.g. "(5): Bad address(7): Timeout".
        /// </summary>
        private const string ErrorString = "({0}): {1}";
        private const string ClickOnceInstallationFolderFromTheWeb = "{0}/Publish.htm";
        private const string ClickOnceInstallationFolderFromTheShare = @"{0}\Publish.htm";
        /// <summary>
        /// Kept const because the static GetDescriptor uses it as well as the constructor.
        /// </summary>
        private const int PanelTitleMetadataId = 4821;
        
        /// <summary>
        /// Title ids pushed onto the list picker in PreBindPanelToData; they replace the ids the
        /// designer sets, such as 907 for the source list.
        /// </summary>
        private int AvailableTechniciansTitleMetadataId = 3609;
        private int PickedTechniciansTitleMetadataId = 3612;
        /// <summary>
        /// Ids of the localized subject, body and success-dialog texts used by the send click.
        /// </summary>
        private int SubjectMessageMetadataId = 3751;
        private int BodyMessageMetadataId = 3752;
        private int EmailSentSuccessfullyMetadataId = 3621;
        private int EmailSentSuccessfullyCaptionMetadataId = 3620;

        #endregion

        #region Constructor

        public ClickOnceInstallation()
        {
            InitializeComponent();

            // Must equal the name string passed in GetDescriptor, and is what
            // IConfigurationPanel.Name returns.
            this.Name = "ClickOnceInstallation";

            _largeImage = Resources.BrariVanLogo_48;
            _smallIcon = Resources.BrariVan_16x16;
            _helpContextId = 1090;
            _title = AdministrationAddIn.Instance.Localizer.GetLocalizedString(PanelTitleMetadataId, LocalizerDataType.Message);
        }

        #endregion Constructor

        #region Static Methods

        /// <summary>
        /// Builds the panel's descriptor from the same name and title id the constructor uses,
        /// without constructing the panel.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                AdministrationConfigurationPanelFactory.Instance,
                "ClickOnceInstallation",
                PanelTitleMetadataId,
                Resources.BrariVan_16x16);
        }

        #endregion Static Methods

        #region "Binding Methods"

        protected override void PreBindPanelToData()
        {
            _brariVanListPickerControl1.SourceListTitleMetadataId = AvailableTechniciansTitleMetadataId;
            _brariVanListPickerControl1.PickedListTitleMetadataId = PickedTechniciansTitleMetadataId;

            //grab a list of all properties on the Technician and remove the ones we dont need
            Technician technician = new Technician();
            // The capacity of 2 is only a starting size; the list grows to hold every public
            // Technician property except Name.
            List<String> fieldNamesToHide = new List<string>(2);
            Type type = technician.GetType();
            PropertyInfo[] properties = type.GetProperties();
            foreach (PropertyInfo pi in properties)
            {
                if (pi.Name != "Name")
                {
                    fieldNamesToHide.Add(pi.Name);
                }
            }

            // The using statement swaps dbSession for the connected session and disposes that one.
            // If Connect throws, dbSession still holds the session opened here, so the finally
            // block can still close it.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    _brariVanListPickerControl1.SourceList = AdministrationAddIn.Instance.AdministrationModule.Service.FindTechniciansWithEmail(dbSession);
                }
            }
            finally
            {
                if (dbSession.IsOpen)
                {
                    dbSession.Close();
                }
            }

            // The picked list starts empty on each bind, so the send button stays disabled until
            // the user picks someone.
            _brariVanListPickerControl1.PickedList = new TechnicianCollection();
            _brariVanListPickerControl1.FieldNamesToHide = fieldNamesToHide;
            // Name is the only property left out of fieldNamesToHide, and it is also forced
            // visible, so the grids show only the name column.
            _brariVanListPickerControl1.FieldNamesToAlwaysShow = new List<string>(new string[] {"Name"});

        }

        protected override void BindPanelToData()
        {
            // The web URL wins over the share directory. When both are null, binding fails with
            // InvalidConfigurationValue.
            Uri clickOnceInstallationUrl = TDE.ProductDeploymentValues.ClientSetupWebUrl;
            
            if (clickOnceInstallationUrl != null)
            {
                clickOnceLabeledTextBox.Text = string.Format(ClickOnceInstallationFolderFromTheWeb, clickOnceInstallationUrl.ToString());
            }
            else if (TDE.ProductDeploymentValues.ClientSetupShareDirectory != null)
            {
                clickOnceLabeledTextBox.Text = string.Format(ClickOnceInstallationFolderFromTheShare, TDE.ProductDeploymentValues.ClientSetupShareDirectory);
            }
            else
            {
                throw new AdministrationAddInException(
                    ErrorCode.InvalidConfigurationValue, "ClientSetupShareDirectory=null");
            }
        }

        protected override void PostBindPanelToData()
        {
            // When no technician with an e-mail was found, only the copy-link hint shows;
            // otherwise only the send-e-mail hint shows.
            copyLinkLabel.Visible = (this._brariVanListPickerControl1.SourceList.Count <= 0);
            sendEmailLabel.Visible = !copyLinkLabel.Visible;
            sendEmailButton.Enabled = false;
            _brariVanListPickerControl1.LoadGrids();
            _brariVanListPickerControl1.SelectedItemsChanged += new EventHandler(brariVanListPickerControl1_SelectedItemsChanged);
        }

        #endregion

        #region Event Procedures

        void brariVanListPickerControl1_SelectedItemsChanged(object sender, EventArgs e)
        {
            // Tracks the picked count, so the button is enabled exactly while at least one
            // technician is picked.
            sendEmailButton.Enabled = _brariVanListPickerControl1.PickedList.Count > 0;
        }

        private void sendEmailButton_Click(object sender, EventArgs e)
        {
            // The message gets its recipients and sender before the subject and body. Only a
            // cancelled sender prompt stops the send.
            Message message = new Message();
            
            //if they pressed cancel, dont proceed
            if (DialogResult.Cancel == BuildUpToandFromAddress(message))
            {
                return;
            }

            message.Subject = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(SubjectMessageMetadataId);
            // Body layout is the localized text, a blank line, the link on its own line, then two
            // more line breaks, all wrapped in HTML.
            StringBuilder bodyStringBuilder = new StringBuilder(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(BodyMessageMetadataId));
            bodyStringBuilder.AppendLine();
            bodyStringBuilder.AppendLine();
            bodyStringBuilder.AppendLine(this.clickOnceLabeledTextBox.Text);
            bodyStringBuilder.AppendLine();
            bodyStringBuilder.AppendLine();

            string sHtml = HtmlDecorator.WrapInHtml(bodyStringBuilder.ToString());
            message.Body = sHtml;

            // Send returns an id. The stored message is fetched by that id so its status error
            // summaries can be inspected.
            int messageId = BrariVan.Core.SystemNotification.Email.Send(message);

            message = BrariVan.Core.SystemNotification.SystemNotificationFactory.GetInstance(null).GetNotificationMessage(messageId);

            // Three outcomes: a stored message with errors shows them all, a missing message shows
            // an unknown-error dialog, and anything else shows the success box.
            if (message != null && message.Status.ErrorSummaries.Count > 0)
            {
                StringBuilder errorStringBuilder = new StringBuilder();
                foreach (ErrorSummary es in message.Status.ErrorSummaries)
                {
                    errorStringBuilder.Append(string.Format(ErrorString, es.Code, es.ErrorMessage));
                }

                //system error was thrown
                TDE.ShowErrorDialog(
                    AdministrationModuleErrorCode.SendingClickOnceEmailError, errorStringBuilder.ToString());
            }
            else if (message == null)
            {
                //Could not get return message from the SystemNotification service
                TDE.ShowErrorDialog(
                    AdministrationModuleErrorCode.SendingClickOnceEmailUnknownError);
            }
            else
            {
                TDE.ShowDialog(
                    AdministrationAddIn.Instance.Localizer.GetLabelLocalized(EmailSentSuccessfullyMetadataId),
                    AdministrationAddIn.Instance.Localizer.GetLabelLocalized(EmailSentSuccessfullyCaptionMetadataId),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion Event Procedures

        #region Methods

        /// <summary>
        /// Each picked technician becomes a separate addressee. The sender is taken from a picked
        /// technician whose login matches the signed-in principal; a later match overwrites an
        /// earlier one. If none is found, the whole source list is searched. If that also fails,
        /// the user is prompted. Returns OK unless the prompt was shown, in which case its result
        /// is returned.
        /// </summary>
        private DialogResult BuildUpToandFromAddress(Message message)
        {
            DialogResult result = DialogResult.OK;
            //Populate all the "To" addresses given the selected technicians
            foreach (BrariVan.Core.BOM.Administration.Technician tech in this._brariVanListPickerControl1.PickedList)
            {
                // Fill the ToAddress collection and determine the From address
                ToAddressCollection toAddressCollection = new ToAddressCollection();
                // A fresh collection per technician, so each one is added to ToAddresses as its
                // own entry.
                toAddressCollection.Add(tech.Email.Address, tech.Name);

                // Create the new addressee on the message object.
                message.ToAddresses.Add(toAddressCollection);

                // if there is a valid email address in this collection
                // and it matches the user, set the from address to that email address.
                if (toAddressCollection.Count > 0)
                {
                    // The comparison ignores case, so a login of JSmith matches a principal of
                    // jsmith.
                    if (string.Compare(tech.Login, TDE.Credentials.PrincipalName, true) == 0)
                    {
                        message.FromAddress = 
                            new FromAddress(toAddressCollection[0].Address, tech.Name);
                    }
                }
            }

            //Populate the "From" address
            if(null == message.FromAddress || string.IsNullOrEmpty(message.FromAddress.Address))
            {
                //have not determined the "from" email address, check if current technician has an email address
                foreach (BrariVan.Core.BOM.Administration.Technician tech in _brariVanListPickerControl1.SourceList)
                {
                    // Searches all listed technicians because the user may not have picked
                    // themself; stops at the first login match even if it yields no address.
                    if (string.Compare(tech.Login, TDE.Credentials.PrincipalName, true) == 0)
                    {
                        ToAddressCollection toAddressCollection = new ToAddressCollection();
                        toAddressCollection.Add(tech.Email.Address, tech.Name);

                        if (toAddressCollection.Count > 0)
                        {
                            message.FromAddress = 
                                new FromAddress(toAddressCollection[0].Address, tech.Name);
                        }
                        break;
                    }
                }

                if (null == message.FromAddress || string.IsNullOrEmpty(message.FromAddress.Address))
                {
                    //if none of the above contain the employee's email, prompt the user for the from address.
                    FromAddressDialog dialog = new FromAddressDialog();
                    result = dialog.ShowDialog();

                    if (DialogResult.OK == result)
                    {
                        // The address comes from what the user typed, and the display name from
                        // the signed-in credentials.
                        message.FromAddress = new FromAddress(dialog.FromAddress, TDE.Credentials.FullName);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Save and Cancel do nothing; the only action, sending the e-mail, happens as soon as the
        /// button is clicked.
        /// </summary>
        public void Save()
        {
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// Disposes the designer container, which also holds tableLayoutOrganizer1, before the base
        /// class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Methods

        #region Component Designer generated code

        private IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledTextBox clickOnceLabeledTextBox;
        private BrariVanButton sendEmailButton;
        private BrariVanListPickerControl _brariVanListPickerControl1;
        private BrariVanLabel sendEmailLabel;
        private BrariVanLabel copyLinkLabel;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanLabel clickOnceInstallationDescriptionLabel;

        #region Panel Initialization

        /// <summary>
        /// Lays out six rows in two equal columns; the picker row takes all spare height at 100
        /// percent. Each child is paired with a metadata id; the picker title ids set here are
        /// replaced in PreBindPanelToData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer4 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer5 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer6 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer7 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._brariVanListPickerControl1 = new BrariVan.Application.Framework.WinForms.BrariVanListPickerControl();
            this.clickOnceLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.sendEmailLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.copyLinkLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.sendEmailButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.clickOnceInstallationDescriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _brariVanListPickerControl1
            // 
            this._brariVanListPickerControl1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this._brariVanListPickerControl1, 2);
            this._brariVanListPickerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._brariVanListPickerControl1.FieldNamesToAlwaysShow = null;
            this._brariVanListPickerControl1.FieldNamesToHide = null;
            this._brariVanListPickerControl1.FilterSourceList = null;
            this._brariVanListPickerControl1.Location = new System.Drawing.Point(0, 140);
            this._brariVanListPickerControl1.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            metadataLeaf1.ComponentName = "pickedListLabel";
            metadataLeaf1.Id = 3612;
            metadataLeaf2.ComponentName = "sourceListLabel";
            metadataLeaf2.Id = 907;
            metadataLeaf3.ComponentName = "selectOneButton";
            metadataLeaf3.Id = 3610;
            metadataLeaf4.ComponentName = "removeOneButton";
            metadataLeaf4.Id = 3611;
            metadataContainer3.ComponentName = "pickedListGrid";
            metadataContainer4.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer4.MetadataIds.Add(metadataLinkableContainer1);
            metadataContainer3.MetadataIds.Add(metadataContainer4);
            metadataContainer5.ComponentName = "sourceListGrid";
            metadataContainer6.ComponentName = "internalMenuStrip";
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataContainer6.MetadataIds.Add(metadataLinkableContainer2);
            metadataContainer5.MetadataIds.Add(metadataContainer6);
            metadataLeaf5.ComponentName = "selectAllButton";
            metadataLeaf5.Id = -1;
            metadataLeaf5.ThisComponent = null;
            metadataLeaf6.ComponentName = "removeAllButton";
            metadataLeaf6.Id = -1;
            metadataLeaf6.ThisComponent = null;
            this._brariVanListPickerControl1.MetadataIds.Add(metadataLeaf1);
            this._brariVanListPickerControl1.MetadataIds.Add(metadataLeaf2);
            this._brariVanListPickerControl1.MetadataIds.Add(metadataLeaf3);
            this._brariVanListPickerControl1.MetadataIds.Add(metadataLeaf4);
            this._brariVanListPickerControl1.MetadataIds.Add(metadataContainer3);
            this._brariVanListPickerControl1.MetadataIds.Add(metadataContainer5);
            this._brariVanListPickerControl1.MetadataIds.Add(metadataLeaf5);
            this._brariVanListPickerControl1.MetadataIds.Add(metadataLeaf6);
            this._brariVanListPickerControl1.MinimumSize = new System.Drawing.Size(288, 179);
            this._brariVanListPickerControl1.Name = "_brariVanListPickerControl1";
            this._brariVanListPickerControl1.PickedList = null;
            this._brariVanListPickerControl1.PickedListTitleMetadataId = 3612;
            this._brariVanListPickerControl1.Size = new System.Drawing.Size(424, 191);
            this._brariVanListPickerControl1.SourceList = null;
            this._brariVanListPickerControl1.SourceListTitleMetadataId = 907;
            this._brariVanListPickerControl1.TabIndex = 4;
            this._brariVanListPickerControl1.ConsolidateMetadataIds();
            // 
            // clickOnceLabeledTextBox
            // 
            this.clickOnceLabeledTextBox.Caption = "Technician Client Click-Once link";
            this.tableLayoutPanel1.SetColumnSpan(this.clickOnceLabeledTextBox, 2);
            this.clickOnceLabeledTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clickOnceLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.clickOnceLabeledTextBox.FormKey = null;
            this.clickOnceLabeledTextBox.HasPaddingForErrorIcon = true;
            this.clickOnceLabeledTextBox.Location = new System.Drawing.Point(0, 59);
            this.clickOnceLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.clickOnceLabeledTextBox.Name = "clickOnceLabeledTextBox";
            this.clickOnceLabeledTextBox.ReadOnly = true;
            this.clickOnceLabeledTextBox.Size = new System.Drawing.Size(444, 35);
            this.clickOnceLabeledTextBox.TabIndex = 2;
            // 
            // sendEmailLabel
            // 
            this.sendEmailLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sendEmailLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.sendEmailLabel, 2);
            this.sendEmailLabel.IsRequired = false;
            this.sendEmailLabel.Location = new System.Drawing.Point(0, 23);
            this.sendEmailLabel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.sendEmailLabel.Name = "sendEmailLabel";
            this.sendEmailLabel.Size = new System.Drawing.Size(439, 26);
            this.sendEmailLabel.TabIndex = 1;
            this.sendEmailLabel.Text = "Select your technicians and then click the Send E-mail button to send the link a" +
                "nd installation instructions to those selected.*";
            // 
            // copyLinkLabel
            // 
            this.copyLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.copyLinkLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.copyLinkLabel, 2);
            this.copyLinkLabel.IsRequired = false;
            this.copyLinkLabel.Location = new System.Drawing.Point(0, 104);
            this.copyLinkLabel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.copyLinkLabel.Name = "copyLinkLabel";
            this.copyLinkLabel.Size = new System.Drawing.Size(439, 26);
            this.copyLinkLabel.TabIndex = 3;
            this.copyLinkLabel.Text = "No Technicians were found in your system.  Copy/Paste the click once link and sen" +
                "d it in an e-mail to all your technicicans.";
            // 
            // sendEmailButton
            // 
            this.sendEmailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sendEmailButton.AutoSize = true;
            this.sendEmailButton.Location = new System.Drawing.Point(364, 341);
            this.sendEmailButton.Margin = new System.Windows.Forms.Padding(15, 10, 5, 0);
            this.sendEmailButton.Name = "sendEmailButton";
            this.sendEmailButton.Size = new System.Drawing.Size(75, 23);
            this.sendEmailButton.TabIndex = 5;
            this.sendEmailButton.Text = "Send e-mail";
            this.sendEmailButton.UseVisualStyleBackColor = true;
            this.sendEmailButton.Click += new System.EventHandler(this.sendEmailButton_Click);
            // 
            // clickOnceInstallationDescriptionLabel
            // 
            this.clickOnceInstallationDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clickOnceInstallationDescriptionLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.clickOnceInstallationDescriptionLabel, 2);
            this.clickOnceInstallationDescriptionLabel.IsRequired = false;
            this.clickOnceInstallationDescriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.clickOnceInstallationDescriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.clickOnceInstallationDescriptionLabel.Name = "clickOnceInstallationDescriptionLabel";
            this.clickOnceInstallationDescriptionLabel.Size = new System.Drawing.Size(439, 13);
            this.clickOnceInstallationDescriptionLabel.TabIndex = 0;
            this.clickOnceInstallationDescriptionLabel.Text = "Technicians install the BrariVan! application by clicking on a link sent via emai" +
                "l.";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this._brariVanListPickerControl1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.clickOnceLabeledTextBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.sendEmailLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.copyLinkLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.sendEmailButton, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.clickOnceInstallationDescriptionLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(444, 364);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ClickOnceInstallation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataContainer7.ComponentName = "BrariVanListPickerControl";
            metadataContainer7.MetadataIds.Add(metadataLeaf1);
            metadataContainer7.MetadataIds.Add(metadataLeaf2);
            metadataContainer7.MetadataIds.Add(metadataLeaf3);
            metadataContainer7.MetadataIds.Add(metadataLeaf4);
            metadataContainer7.MetadataIds.Add(metadataContainer3);
            metadataContainer7.MetadataIds.Add(metadataContainer5);
            metadataContainer7.MetadataIds.Add(metadataLeaf5);
            metadataContainer7.MetadataIds.Add(metadataLeaf6);
            metadataContainer7.ThisComponent = this._brariVanListPickerControl1;
            metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf7.Id = 3608;
            metadataLeaf7.ThisComponent = this.clickOnceLabeledTextBox;
            metadataLeaf8.ComponentName = "sendEmailLabel";
            metadataLeaf8.Id = 3613;
            metadataLeaf8.ThisComponent = this.sendEmailLabel;
            metadataLeaf9.ComponentName = "copyLinkLabel";
            metadataLeaf9.Id = 3750;
            metadataLeaf9.ThisComponent = this.copyLinkLabel;
            metadataLeaf10.ComponentName = "sendEmailButton";
            metadataLeaf10.Id = 3614;
            metadataLeaf10.ThisComponent = this.sendEmailButton;
            metadataLeaf11.ComponentName = "clickOnceInstallationDescriptionLabel";
            metadataLeaf11.Id = 4738;
            metadataLeaf11.ThisComponent = this.clickOnceInstallationDescriptionLabel;
            this.MetadataIds.Add(metadataContainer7);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.Name = "ClickOnceInstallation";
            this.Size = new System.Drawing.Size(444, 364);
            this.ConsolidateMetadataIds();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Panel Initialization

        #endregion

        #region IConfigurationPanel Members

        /// <summary>
        /// Explicit interface member returning the control name set in the constructor, which
        /// matches the descriptor's name.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        #endregion
    }
}
