/*
 * Shows help search results as a static HTML page: ShowHelpSearchResults keeps the result
 * collection, writes the four result-type icons from the image list into a cache directory under
 * the client data cache root, builds the page from the HTML fragments with every field
 * HTML-encoded, writes it as UTF-8 to a fixed file in that directory and points the browser at it.
 * ShowNoResultsFoundMessage overwrites the same file with a localized message. Image tags use bare
 * file names, so they resolve against the directory the page sits in. Navigation to anything but
 * the results file or a blank address, and every new-window request, is cancelled and sent to the
 * parent ApplicationHelpWindow's topic window.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

using AxSHDocVw;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;

using BrariVan.Core.BOM;
using BrariVan.Utility.Common;

using Localization = BrariVan.Core.Localization.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// HelpSearchResults
    /// </summary>
    public partial class HelpSearchResultsPanel : BrariVanPanel
    {
        #region Constructors
        public HelpSearchResultsPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the image list filled here;
            // EnsureImageExistsInCacheDirectory later looks images up by the keys set in this
            // call.
            BuildImageList();
        }
        #endregion Constructors

        #region Constants
        private const string HelpSearchResultsCacheDirectoryName = "HelpSearchResultsCache";
        private const string HelpSearchResultsFileName = "HelpSearchResults.htm";
        /// <summary>
        /// Compared against the lowercased file name, so "M_Intro.htm" also counts as a movie.
        /// </summary>
        private const string MovieUrlPrefix = "m_";
        // image names
        private const string KnowledgeBaseArticalImageName = "help-search-result-artical.png";
        private const string HelpImageName = "help-search-result-content.png";
        private const string MovieImageName = "help-search-result-movie.png";
        private const string ManualImageName = "help-search-result-manual.png";

        #endregion Constants

        #region HTML Page Components
        /// <summary>
        /// Defines the helpLink, excerpt and noResultsFound styles used by the fragments below and
        /// declares UTF-8, the encoding StrToByteArray writes.
        /// </summary>
        public const string StartOfResultsPage = @"<!DOCTYPE HTML PUBLIC '-//W3C//DTD HTML 4.01 Transitional//EN'
            'http://www.w3.org/TR/html4/loose.dtd'>
            <html>
            <head>
            <meta http-equiv='Content-Type' content='text/html; charset=utf-8'>
            <title></title>
            <style>
            <!--
            body,td,div,.p,a{font-family:arial,sans-serif}

            a:link,  a:visited,  a:active  
            {
                text-decoration: none;
            }

            a:hover  
            {
                text-decoration: underline;
            }

            A.helpLink
            {
	            font-size: 8pt;
	            color: #003DB2;
            }
            A.helpLink IMG
            {
	            margin-right:5px;
	            float:left;
            }

            .noResultsFound
            {
	            font-size: 9pt;
            }

            .excerpt 
            {
	            /*width:45em;*/
	            font-size: 8pt;
	            color: #ACA899;
	            margin-top: .2em;
	            margin-right: 2em;
	            margin-bottom: .75em;
	            margin-left:21px;
            }
            -->
            </style>
            </head>
            <body>";

        /// <summary>
        /// Placeholders are {0} link target, {1} icon file name, {2} title and {3} excerpt; the
        /// attributes are single-quoted, which is why HtmlEncode also escapes apostrophes.
        /// </summary>
        public const string ResultsItemHtml = @"<a class='helpLink' href='{0}'>
            <img src='{1}' width='16' height='16' border='0'>
            <div>{2}</div></a>
            <div class='excerpt' >{3}</div>";

        public const string NoResultsFoundHtml = "<div class='noResultsFound'>{0}</div>";

        public const string EndOfResultsPage = @"</body></html>";

        #endregion HTML Page Components

        #region Class Accessors
        /// <summary>
        /// Static, so the directory is resolved and created on first use and then shared by every
        /// instance.
        /// </summary>
        private static string _helpSearchResultsCacheDirectoryPath;
        private static string HelpSearchResultsCacheDirectoryPath
        {
            get
            {
                if (_helpSearchResultsCacheDirectoryPath == null)
                {
                    string helpSearchCachePath = System.IO.Path.Combine(TDE.ClientDataCacheRootPath, HelpSearchResultsCacheDirectoryName);
                    // ensure the cache exists
                    if (!Directory.Exists(helpSearchCachePath))
                    {
                        Directory.CreateDirectory(helpSearchCachePath);
                    }
                    _helpSearchResultsCacheDirectoryPath = helpSearchCachePath;
                }
                return _helpSearchResultsCacheDirectoryPath;
            }
        }
        #endregion Class Accessors

        #region Instance Accessors
        private ApplicationHelpWindow ParentHelpWindow
        {
            get
            {
                return _parentBrariVanForm as ApplicationHelpWindow;
            }
        }

        /// <summary>
        /// Replaced by ShowHelpSearchResults and searched by GetHelpSearchResult; reads before any
        /// search give an empty collection.
        /// </summary>
        private HelpSearchResultCollection _helpSearchResults;
        private HelpSearchResultCollection HelpSearchResults
        {
            get
            {
                if (_helpSearchResults == null)
                {
                    _helpSearchResults = new HelpSearchResultCollection();
                }
                return _helpSearchResults;
            }
            set
            {
                _helpSearchResults = value;
            }
        }

        private string _helpSearchResultsFilePath;
        private string HelpResultsFilePath
        {
            get
            {
                if (_helpSearchResultsFilePath == null)
                {
                    _helpSearchResultsFilePath = System.IO.Path.Combine(HelpSearchResultsCacheDirectoryPath, HelpSearchResultsFileName);
                }
                return _helpSearchResultsFilePath;
            }
        }


        #endregion Instance Accessors

        #region Methods
        /// <summary>
        /// Adds images to the ImageList used for the help results page.
        /// </summary>
        private void BuildImageList()
        {
            // Clearing first keeps indexes 0–3 aligned with the SetKeyName calls below.
            helpSearchResultsImageList.Images.Clear();

            helpSearchResultsImageList.Images.AddRange(new System.Drawing.Image[] 
            {
                TechnicianClient.AddIn.Administration.Properties.Resources.help_search_result_content,
                TechnicianClient.AddIn.Administration.Properties.Resources.help_search_result_artical,
                TechnicianClient.AddIn.Administration.Properties.Resources.help_search_result_movie,
                TechnicianClient.AddIn.Administration.Properties.Resources.help_search_result_manual
            });

            // Each key equals the file name written to the cache and used as the img src, so one
            // string links image list, disk file and page.
            helpSearchResultsImageList.Images.SetKeyName(0, HelpImageName);
            helpSearchResultsImageList.Images.SetKeyName(1, KnowledgeBaseArticalImageName);
            helpSearchResultsImageList.Images.SetKeyName(2, MovieImageName);
            helpSearchResultsImageList.Images.SetKeyName(3, ManualImageName);
        }

        /// <summary>
        /// Icons and page must be on disk before the browser navigates; both the blank address and
        /// the results file pass IsSearchResultsUrl, so BeforeNavigate2 lets them load here.
        /// </summary>
        internal void ShowHelpSearchResults(HelpSearchResultCollection helpSearchResults)
        {
            _helpSearchResults = helpSearchResults;
            
            EnsureImagesExistInCacheDirectory();

            string helpResultsPage = BuildHelpResultsHtmlPage(helpSearchResults);

            CreateFileInHelpSearchResultsCache(helpResultsPage);

            searchResultsWebBrowser.Navigate(String.Empty);
            searchResultsWebBrowser.Navigate(HelpResultsFilePath);
        }

        /// <summary>
        /// The page has no icons, so no image files are written, and the stored result collection
        /// is left as it was.
        /// </summary>
        internal void ShowNoResultsFoundMessage()
        {
            StringBuilder helpResultsPageBuilder = new StringBuilder();
            helpResultsPageBuilder.Append(StartOfResultsPage);

            string noResultsFoundMessage      
                         = string.Format(NoResultsFoundHtml, Localization.GetDefaultLocalizer().GetLabelLocalized(5002));
            helpResultsPageBuilder.Append(noResultsFoundMessage);

            helpResultsPageBuilder.Append(EndOfResultsPage);

            string helpResultsPage = helpResultsPageBuilder.ToString();
            CreateFileInHelpSearchResultsCache(helpResultsPage);

            searchResultsWebBrowser.Navigate(String.Empty);
            searchResultsWebBrowser.Navigate(HelpResultsFilePath);
        }

        internal void ClearWebBrowser()
        {
            searchResultsWebBrowser.Navigate(String.Empty);
        }

        /// <summary>
        /// Builds the HTML page containing the help search results.
        /// </summary>
        /// <returns></returns>
        private static string BuildHelpResultsHtmlPage(HelpSearchResultCollection helpSearchResults)
        {
            StringBuilder helpResultsPageBuilder = new StringBuilder();
            helpResultsPageBuilder.Append(StartOfResultsPage);

            // Each result becomes one ResultsItemHtml block on its own line; an empty collection
            // yields a page with only the opening and closing markup.
            foreach (HelpSearchResult help in helpSearchResults)
            {
                string imageName = GetImageNameByResultType(help);
                helpResultsPageBuilder.AppendLine(string.Format(ResultsItemHtml, HtmlEncode(help.PageUrl), HtmlEncode(imageName), HtmlEncode(help.PageTitle), HtmlEncode(help.Excerpt)));
            }

            helpResultsPageBuilder.Append(EndOfResultsPage);

            return helpResultsPageBuilder.ToString();
        }

        /// <summary>
        /// Null stays null, which string.Format renders as empty text; the Replace guarantees an
        /// apostrophe becomes &amp;#39;, e.g. "it's" becomes "it&amp;#39;s", so it cannot end a
        /// single-quoted attribute.
        /// </summary>
        private static string HtmlEncode(string value)
        {
            if (value == null)
            {
                return null;
            }
            return WebUtility.HtmlEncode(value).Replace("'", "&#39;");
        }

        /// <summary>
        /// Knowledge base and manual results map directly; Help results use the URL's file name,
        /// e.g. ".../m_setup.htm" gives the movie icon and ".../setup.htm" the help icon. Any other
        /// type, or any exception such as from a null URL, keeps the help icon.
        /// </summary>
        private static string GetImageNameByResultType(HelpSearchResult searchResult)
        {
            string imageName = HelpImageName;

            if(object.Equals(searchResult.SearchResultType, HelpSearchResultType.KnowledgeBase))
            {
                imageName = KnowledgeBaseArticalImageName;
            }
            else if(object.Equals(searchResult.SearchResultType, HelpSearchResultType.Manual))
            {
                imageName = ManualImageName;
            }
            else if(object.Equals(searchResult.SearchResultType, HelpSearchResultType.Help))
            {
                // figure out if it is a movie or a help topic.
                // movie file names start with "m_"
                try
                {
                    string fileName = Path.GetFileName(searchResult.PageUrl);
                    if(fileName.ToLower().StartsWith(MovieUrlPrefix))
                    {
                        imageName = MovieImageName;
                    }
                    else
                    {
                        imageName = HelpImageName;
                    }
                }
                catch(Exception)
                {
                    // the callers of this method are resillant
                    // to the use of a default image;
                    // therefore, catch anything that went wrong,
                    // use the default, and move on.
                }                
            }

            return imageName;
        }

        private void EnsureImagesExistInCacheDirectory()
        {
            EnsureImageExistsInCacheDirectory(KnowledgeBaseArticalImageName);
            EnsureImageExistsInCacheDirectory(HelpImageName);
            EnsureImageExistsInCacheDirectory(MovieImageName);
            EnsureImageExistsInCacheDirectory(ManualImageName);
        }

        /// <summary>
        /// Writes only missing files, so an icon already in the cache is never overwritten.
        /// </summary>
        private void EnsureImageExistsInCacheDirectory(string imageName)
        {
            Image image = helpSearchResultsImageList.Images[imageName];
            string fileName = Path.Combine(HelpSearchResultsCacheDirectoryPath, imageName);
            if (!File.Exists(fileName))
            {
                image.Save(fileName);                
            }
        }

        /// <summary>
        /// Every call replaces the single results file, so only the latest page is kept.
        /// </summary>
        private void CreateFileInHelpSearchResultsCache(string helpResultsPage)
        {
            byte[] fileContents = StrToByteArray(helpResultsPage);
            File.WriteAllBytes(HelpResultsFilePath, fileContents);
        }

        /// <summary>
        /// The page is written as UTF-8, the charset its meta tag declares.
        /// </summary>
        private byte[] StrToByteArray(string str)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// Only the results file and blank navigations load in this panel; every other URL is
        /// cancelled here after being sent to the topic window.
        /// </summary>
        private void searchResultsWebBrowser_BeforeNavigate2(object sender, DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            // Detect whether this is a request to display the search results or display a help page
            string requestUrl = e.uRL.ToString();
            if (IsSearchResultsUrl(requestUrl))
            {
                // let it go
                return;
            }

            GetHelpSearchResult(requestUrl);

            DisplayHelpInTopicWindow(requestUrl);

            // cancel this because they are displayed in the ApplicationHelpWindow instead
            e.cancel = true;
        }

        /// <summary>
        /// Only the last path segment is compared, case-sensitively; a blank address, or a URL
        /// ending in '/', gives an empty name and also counts.
        /// </summary>
        private bool IsSearchResultsUrl(string url)
        {
            string fileName = System.IO.Path.GetFileName(url);
            return (fileName.Equals(HelpSearchResultsFileName) || fileName.Equals(String.Empty));
        }

        /// <summary>
        /// Exact, case-sensitive URL match; returns the first match, or null when none matches.
        /// </summary>
        private HelpSearchResult GetHelpSearchResult(string url)
        {
            HelpSearchResult match = null;

            foreach (HelpSearchResult result in HelpSearchResults)
            {
                if (url.Equals(result.PageUrl))
                {
                    match = result;
                    break;
                }
            }
            return match;
        }

        private void DisplayHelpInHelpTab(string url)
        {
            ParentHelpWindow.DisplayHelpInHelpTab(url);
        }

        private void DisplayHelpInTopicWindow(string url)
        {
            ParentHelpWindow.DisplayHelpInTopicWindow(url);
        }

        /// <summary>
        /// New-window requests are cancelled and shown in the parent's topic window, the same as
        /// clicked links.
        /// </summary>
        private void searchResultsWebBrowser_NewWindow3(object sender, DWebBrowserEvents2_NewWindow3Event e)
        {
            string requestUrl = e.bstrUrl;
            DisplayHelpInTopicWindow(requestUrl);
            e.cancel = true;
        }
        #endregion Methods
    }
}
