using System;
using System.Windows.Forms;

using mshtml;

using BrariVan.Utility.Common.Logging;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Dialog that displays a single help topic in a web browser.
    /// </summary>
    public class ApplicationHelpTopicDialog : BrariVanDialog
    {
        #region Constants

        /// <summary>
        /// Identifier for caching.
        /// </summary>
        public const string Identifier = "ApplicationHelpTopicDialog";

        /// <summary>
        /// Class name of the link that the help pages render to show the table of contents; it is
        /// blanked on each completed document because this dialog shows a single topic.
        /// </summary>
        private const string ShowButtonClassName = "whtbtnshow";

        #endregion Constants

        #region Fields

        private string _helpTopicUrl;

        #endregion Fields

        #region Properties

        private string HelpTopicUrl
        {
            get { return _helpTopicUrl; }
            set { _helpTopicUrl = value; }
        }

        /// <summary>
        /// This member is used strictly for tracking the current navigation state
        /// of the web browser.  When true, any problems that may arise in the web
        /// request will be checked and dealt with.  However, when set to false, like when clearing
        /// the web browser, the statuses are ignored. Otherwise a clearing the browser generates
        /// a message status that this class will cause to fires off a class event.  Hence,
        /// handling of those statuses will not be done when this member is set to false.
        /// </summary>
        private bool _checkForNavigationErrors = true;

        #endregion Properties

        #region Constructors

        public ApplicationHelpTopicDialog()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.HelpIcon;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Display a specific help topic.
        /// </summary>
        /// <param name="helpTopicUrl"></param>
        public void DisplayHelpTopic(string helpTopicUrl)
        {
            HelpTopicUrl = helpTopicUrl;

            // Clearing first suppresses error reporting for the blank navigation, so a null or
            // empty URL leaves the browser empty with no error dialog.
            ClearWebBrowser();

            if (!String.IsNullOrEmpty(helpTopicUrl))
            {
                helpTopicWebBrowser.Navigate(helpTopicUrl);
            }
        }

        #region Form functionalities

        public void ActivateForm()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }

            Show();
            BringToFront();
        }
        #endregion Form functionalities

        #region Web Browser Event Handling

        /// <summary>
        /// Set the title of this help topic dialog to the browser's title bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void helpTopicWebBrowser_TitleChange(object sender, AxSHDocVw.DWebBrowserEvents2_TitleChangeEvent e)
        {
            Text = e.text;
        }

        private void helpTopicWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            RemoveShowTableOfContentsLink();
        }

        private void RemoveShowTableOfContentsLink()
        {
            // The cast yields null while no HTML document is loaded, and then nothing is changed.
            HTMLDocumentClass htmlDoc = helpTopicWebBrowser.Document as HTMLDocumentClass;

            if (htmlDoc != null)
            {
                foreach (IHTMLElement link in htmlDoc.links)
                {
                    String className = link.className;

                    // Only the first matching link is blanked; its text is emptied instead of
                    // removing the element, so the page structure is left as it is.
                    if (!String.IsNullOrEmpty(className) && className.Equals(ShowButtonClassName))
                    {
                        link.innerText = "";

                        break;
                    }
                }
            }
        }

        private void helpTopicWebBrowser_NewWindow3(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow3Event e)
        {
            // Launch the help system in this help topic dialog instead of launching
            // another instance of Internet Explorer.

            // The popup's URL is loaded in this same dialog, which replaces whatever topic was
            // shown.
            DisplayHelpTopic(e.bstrUrl);

            // Set cancel to True as we have consumed the event.
            e.cancel = true;
        }

        private void ApplicationHelpTopicDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Navigating to an empty URL on close stops any pending request without raising the
            // error dialog.
            ClearWebBrowser();
        }

        private void ClearWebBrowser()
        {
            // The flag is restored right after Navigate returns, so suppression only covers errors
            // raised while that call is in progress.
            _checkForNavigationErrors = false;
            
            helpTopicWebBrowser.Navigate(String.Empty);
            
            _checkForNavigationErrors = true;
        }

        private void helpTopicWebBrowser_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
        {
            if (_checkForNavigationErrors)
            {
                int httpResponseCode = (int)e.statusCode;
                String helpTopicUrl = e.uRL.ToString();

                // Only statuses outside 200-299 are treated as failures; each one is logged before
                // deciding whether to tell the user.
                if (httpResponseCode < 200 || httpResponseCode > 299)
                {
                    Log.Error("Cannot access Online Help. URL, {0}, is inaccessible.  Status code: {1}", 
                        helpTopicUrl, httpResponseCode);

                    // A missing page is only logged, with no dialog, and the browser's own error
                    // page stays visible because the navigation is not cancelled.
                    if (httpResponseCode == 404)
                    {
                        return;
                    }

                    TDE.ShowErrorDialog(new HelpException(AdministrationModuleErrorCode.HelpConnectionError,
                                                          HelpConfiguration.OnlineHelpURL, helpTopicUrl,
                                                          httpResponseCode));
                    // Cancelling stops the browser from showing its own error page after the error
                    // dialog.
                    e.cancel = true;
                }
            }
        }

        #endregion

        #endregion Methods

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private AxSHDocVw.AxWebBrowser helpTopicWebBrowser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationHelpTopicDialog));
            this.helpTopicWebBrowser = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.helpTopicWebBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // helpTopicWebBrowser
            // 
            this.helpTopicWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpTopicWebBrowser.Enabled = true;
            this.helpTopicWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.helpTopicWebBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.helpTopicWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("helpTopicWebBrowser.OcxState")));
            this.helpTopicWebBrowser.Size = new System.Drawing.Size(787, 821);
            this.helpTopicWebBrowser.TabIndex = 0;
            this.helpTopicWebBrowser.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.helpTopicWebBrowser_NavigateError);
            this.helpTopicWebBrowser.TitleChange += new AxSHDocVw.DWebBrowserEvents2_TitleChangeEventHandler(this.helpTopicWebBrowser_TitleChange);
            this.helpTopicWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.helpTopicWebBrowser_DocumentComplete);
            this.helpTopicWebBrowser.NewWindow3 += new AxSHDocVw.DWebBrowserEvents2_NewWindow3EventHandler(this.helpTopicWebBrowser_NewWindow3);
            // 
            // ApplicationHelpTopicDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 821);
            this.Controls.Add(this.helpTopicWebBrowser);
            this.Name = "ApplicationHelpTopicDialog";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.Text = "Application Help Topic Dialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ApplicationHelpTopicDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.helpTopicWebBrowser)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
