/*
 * Builds help URLs from HelpConfiguration. The table-of-contents URL is the online help address
 * followed by a query of build, serial number, language id, user type and an escaped start-page
 * path. It is built on first access, after the three required settings are checked, and then kept
 * in a static field. Context-sensitive URLs append a TopicID to that kept URL, so configuration
 * changes after the first build are not picked up.
 */
using System;
using System.Text;

using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// HelpUrlGenerator provides capability to generate a TOC help url and context sensitive help url.
    /// </summary>
    public static class HelpUrlGenerator
    {   
        #region Url Components
        private const string UriPathDelimiter = "/";
        private const string UriQueryStartChar = "?";
        #endregion Url Components

        #region Parameter Names
        private const string BuildParamName = "Build";
        private const string SerialNumberParamName = "SerialNumber";
        private const string LanguageIdParamName = "LanguageID";
        private const string UserTypeParamName = "UserType";
        private const string HelpPathParamName = "helpPath";
        private const string TopicIdParamName = "TopicID";
        #endregion Parameter Names

        #region Fields + Accessors
        /// <summary>
        /// Stays null until the first successful build; if validation throws, nothing is stored and
        /// the next access tries again.
        /// </summary>
        private static string _tableOfContentsHelpUrl;
        public static string TableOfContentsHelpUrl
        {
            get
            {
                // EnsureRequiredHelpConfigurationValuesExist either returns true or throws, so the
                // getter returns a built URL or propagates a HelpException.
                if (_tableOfContentsHelpUrl == null && EnsureRequiredHelpConfigurationValuesExist())
                {
                    _tableOfContentsHelpUrl = GenerateTableOfContentsHelpUrl();
                }
                return _tableOfContentsHelpUrl;
            }
            private set
            {
                _tableOfContentsHelpUrl = value;
            }
        }        
        #endregion Fields + Accessors

        #region Validation Methods
        /// <summary>
        /// Validates that the appropriate appsettings have been set.
        /// </summary>
        /// <returns></returns>
        private static bool EnsureRequiredHelpConfigurationValuesExist()
        {
            // A failure of any of the three assertions, whatever its type, is rethrown as a
            // HelpException with the configuration error code; version, serial number and language
            // settings are not checked.
            try
            {
                ValueUtility.AssertNotEmptyOrNullString("OnlineHelpURL", HelpConfiguration.OnlineHelpURL);
                ValueUtility.AssertNotEmptyOrNullString("HelpSystemRootDirectory", HelpConfiguration.HelpSystemRootDirectory);
                ValueUtility.AssertNotEmptyOrNullString("HelpStartPage", HelpConfiguration.HelpStartPage);
            }
            catch (Exception ex)
            {
                throw new HelpException(ex, AdministrationModuleErrorCode.HelpConfigurationError);
            }
            return true;
        }

        #endregion Validation Methods

        #region Url Generation Methods
        public static string GetContextSensitiveHelpUrl(int mapId)
        {
            string contextSensitiveHelpUrl = TableOfContentsHelpUrl;
            // -1 means no topic; e.g. mapId 42 gives "...&helpPath=...&TopicID=42", using '&'
            // because the base URL already has a query.
            if (mapId != -1)
            {
                contextSensitiveHelpUrl += "&" + TopicIdParamName + "=" + mapId.ToString();
            }
            return contextSensitiveHelpUrl;
        }

        /// <summary>
        /// Generates a URL used to launch the Table of Contents (TOC) help system.
        /// </summary>
        /// <returns>TOC Help Url</returns>
        private static string GenerateTableOfContentsHelpUrl()
        {
            StringBuilder helpUrl = new StringBuilder();

            // Online Help URL
            helpUrl.Append(HelpConfiguration.OnlineHelpURL);
            // A base address without a trailing '/' gets one before the '?', so the query always
            // follows a slash.
            if (!HelpConfiguration.OnlineHelpURL.EndsWith(UriPathDelimiter))
            {
                helpUrl.Append(UriPathDelimiter);
            }
            helpUrl.Append(UriQueryStartChar);

            // Query String Params
            helpUrl.Append(BuildParamName + "=" + HelpConfiguration.ProductVersionNumber);
            // These values are appended unescaped; only the start-page path goes through
            // EscapeUriString.
            helpUrl.Append("&" + SerialNumberParamName + "=" + HelpConfiguration.SerialNumber);
            helpUrl.Append("&" + LanguageIdParamName + "=" + HelpConfiguration.LanguageId);
            helpUrl.Append("&" + UserTypeParamName + "=" + HelpConfiguration.UserType);
            
            // Help Start Page Path
            helpUrl.Append("&"+ HelpPathParamName +"=");
            string helpStartPagePath = GenerateHelpStartPagePath();
            // Percent-encodes characters such as spaces (a space becomes %20) but leaves reserved
            // characters such as '/' and ':' as they are.
            string escapedHelpStartPagePath = Uri.EscapeUriString(helpStartPagePath);
            helpUrl.Append(escapedHelpStartPagePath);

            return helpUrl.ToString();
        }

        /// <summary>
        /// Generates a file URI path to the help start page based on the current language.
        /// </summary>
        /// <returns></returns>
        private static string GenerateHelpStartPagePath()
        {
            // The result is root, a '/' if the root lacks one, language code, a '/' if the page
            // lacks one, then the page; e.g. root "help", code "en", page "index.htm" gives
            // "help/en/index.htm".
            StringBuilder helpStartPagePath = new StringBuilder();

            // Root Directory
            helpStartPagePath.Append(HelpConfiguration.HelpSystemRootDirectory);
            if (!HelpConfiguration.HelpSystemRootDirectory.EndsWith("/"))
            {
                helpStartPagePath.Append("/");
            }

            // Language code
            helpStartPagePath.Append(HelpConfiguration.LanguageCode);

            // Help start page
            if (!HelpConfiguration.HelpStartPage.StartsWith(UriPathDelimiter))
            {
                helpStartPagePath.Append(UriPathDelimiter);
            }
            helpStartPagePath.Append(HelpConfiguration.HelpStartPage);

            return helpStartPagePath.ToString();
        }
        #endregion Url Generation Methods
    }
}
