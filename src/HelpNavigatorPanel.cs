/*
 * Shows online help in an embedded browser control: callers ask for a context-sensitive topic by
 * map id, for the table of contents, or for any URL, and each request first navigates to an empty
 * address and then to the help URL. The _checkForNavigationErrors flag is cleared only around that
 * blank navigation, so the NavigateError handler ignores it. When a page finishes loading, the
 * first link whose class is the "show" button class gets a localized label as its text. Requests
 * to open a new window are cancelled and passed to the parent form's topic window, so the panel
 * relies on being hosted in an ApplicationHelpWindow.
 */
using System;
using System.Windows.Forms;

using AxSHDocVw;

using mshtml;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;

using BrariVan.Core.BOM;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

using Localization = BrariVan.Core.Localization.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// HelpNavigatorPanel displays the online help table of contents
    /// or a context sensitive help topic in an embedded web browser.
    /// Links that open a new window are displayed in the topic window
    /// of the parent help window.
    /// </summary>
    public partial class HelpNavigatorPanel : BrariVanPanel
    {
        private const string ShowButtonClassName = "whtbtnshow";
        /// <summary>
        /// Metadata id handed to the add-in localizer to fetch the text that replaces the "show"
        /// link's text.
        /// </summary>
        private const int TableOfContentsMetadataId = 5023;

        public HelpNavigatorPanel(BrariVanForm parentBrariVanForm) 
            : base(parentBrariVanForm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Yields null when the form given to the constructor is not an ApplicationHelpWindow; the
        /// new-window redirect calls through this property.
        /// </summary>
        private ApplicationHelpWindow ParentHelpWindow
        {
            get
            {
                return _parentBrariVanForm as ApplicationHelpWindow;
            }
        }

        private string TableOfContentsLinkLabel
        {
            get
            {
                return AdministrationAddIn.Instance.Localizer.GetLabelLocalized(TableOfContentsMetadataId);
            }
        }

        #region Methods

        /// <summary>
        /// A mapId of -1 gives the plain table-of-contents URL; any other value adds a TopicID
        /// parameter to it.
        /// </summary>
        public void DisplayContextSensitiveHelp(int mapId)
        {
            string helpUrl = HelpUrlGenerator.GetContextSensitiveHelpUrl(mapId);
            DisplayHelp(helpUrl);
        }

        public void DisplayTableOfContents()
        {
            DisplayHelp(HelpUrlGenerator.TableOfContentsHelpUrl);
        }

        public void DisplayHelp(string helpUrl)
        {
            ClearWebBrowser();
            helpWebBrowser.Navigate(helpUrl);
        }

        /// <summary>
        /// Read by helpWebBrowser_NavigateError; it is false only during ClearWebBrowser's blank
        /// navigation.
        /// </summary>
        private bool _checkForNavigationErrors = true;
        public void ClearWebBrowser()
        {
            _checkForNavigationErrors = false;
            helpWebBrowser.Navigate(String.Empty);
            _checkForNavigationErrors = true;
        }
        #endregion

        #region Web Event Handlers

        /// <summary>
        /// Setting e.cancel stops the browser from opening its own window; the URL is shown in the
        /// parent's topic window instead.
        /// </summary>
        private void helpWebBrowser_NewWindow3(object sender, DWebBrowserEvents2_NewWindow3Event e)
        {
            string topicUrl = e.bstrUrl;
            DisplayHelpInTopicWindow(topicUrl);
            e.cancel = true;
        }

        private void DisplayHelpInTopicWindow(string topicUrl)
        {
            ParentHelpWindow.DisplayHelpInTopicWindow(topicUrl);
        }

        /// <summary>
        /// A failure is logged and then rethrown, so it still propagates from the event handler.
        /// </summary>
        private void helpWebBrowser_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            try
            {
                ChangeShowTableOfContentsLinkLabel();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Could not change 'show' link text to 'table of contents'.\n Message:{0}", new object[] { ex.Message, ex });
                throw;
            }          
        }

        /// <summary>
        /// The class comparison is exact and case-sensitive on the whole attribute, so a link with
        /// class "whtbtnshow other" is not matched; only the first matching link is relabelled.
        /// </summary>
        private void ChangeShowTableOfContentsLinkLabel()
        {
            if (helpWebBrowser.Document == null)
            {
                return;
            }

            IHTMLDocument2 helpDocument2 = (IHTMLDocument2)helpWebBrowser.Document;
            if (helpDocument2 != null)
            {
                foreach (IHTMLElement element in helpDocument2.links)
                {
                    string classAttribute = element.className;
                    if (!string.IsNullOrEmpty(classAttribute))
                    {
                        if (classAttribute.Equals(ShowButtonClassName))
                        {
                            element.innerText = TableOfContentsLinkLabel;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Status codes outside 200–299 are logged; 404 stops there, while any other, e.g. 500,
        /// shows an error dialog with the configured help URL, the URL accessed and the code, and
        /// cancels the navigation. A code such as 204 is ignored.
        /// </summary>
        private void helpWebBrowser_NavigateError(object sender, DWebBrowserEvents2_NavigateErrorEvent e)
        {
            if (_checkForNavigationErrors)
            {
                int statusCode = (int)e.statusCode;
                string urlAccessed = e.uRL.ToString();
                if (statusCode < 200 || statusCode > 299)
                {
                    Log.Error("Cannot access Online Help. URL, {0}, is inaccessible.  Status code: {1}", new object[] { urlAccessed, statusCode });
                    // suppress error 404; user should not be
                    // pestered about the maintainability
                    // of the application
                    if (statusCode == 404)
                    {
                        return;
                    }
                    TDE.ShowErrorDialog(
                        new HelpException((AdministrationModuleErrorCode.HelpConnectionError), 
                            HelpConfiguration.OnlineHelpURL,
                            urlAccessed,
                            statusCode));
                    e.cancel = true;
                }
            }
        }
        #endregion Web Event Handlers
    }
}
