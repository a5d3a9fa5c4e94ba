/*
 * Reads the online help settings once, in the static constructor, which runs on first use of any
 * member. It loads URLs from the add-in configuration section, a two-letter-style language code
 * and a language id from the logged-in technician's language preference, and the serial number
 * from the license. Any exception during this is wrapped in a HelpException with
 * HelpInitializationError. Two helpers use these values: one opens a URL in an external browser
 * process, and one builds a support article address under TechnicalSupportHomeURL.
 */
using System;
using System.Diagnostics;
using BrariVan.Core.Configuration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Container class to handle Setup.ini configuration parameters needed to display
    /// online help information.
    /// </summary>
    public static class HelpConfiguration
    {
        #region Fields

        /// <summary>
        /// These are initial field values; when the static constructor completes, it replaces the
        /// language code, language id and serial number, while the user type keeps its default.
        /// </summary>
        private const string DefaultLanguageCode = "en";
        private const string DefaultLanguageId = "1";
        private const string DefaultUserType = "technician";
        private const string DefaultSerialNumber = "N/A";

        /// <summary>
        /// A path relative to the support home URL, where {0} is the numeric article id.
        /// </summary>
        private const string SupportArticleFormat = "view_article.asp?ArticleID={0}";
        private const string UrlPathSeparator = "/";

        #endregion Fields
        #region Configuration Parameter Names

        private const string CompanyHomePageURLParamName = "HomePageURL";
        private const string TechnicalSupportURLParamName = "TechnicalSupportURL";
        private const string TechnicalSupportHomeURLParamName = "TechnicalSupportHomeURL";
        internal const string OnlineHelpURLParamName = "OnlineHelpURL";
        internal const string HelpSystemRootDirectoryParamName = "HelpSystemRootDirectory";
        internal const string HelpStartPageParamName = "HelpStartPage";
        private const string OrderLicensesParamName = "OrderLicensesURL";

        private const string ExecutableNameForInternetExplorer = "iexplore.exe";

        #endregion Configuration Parameter Names

        #region Properties

        private static String _companyHomePageURL;
        public static String CompanyHomePageURL
        {
            get { return _companyHomePageURL; }
            private set { _companyHomePageURL = value; }
        }

        private static String _technicalSupportURL;
        public static String TechnicalSupportURL
        {
            get { return _technicalSupportURL; }
            private set { _technicalSupportURL = value; }
        }

        private static String _technicalSupportHomeURL;
        public static String TechnicalSupportHomeURL
        {
            get { return _technicalSupportHomeURL; }
            private set { _technicalSupportHomeURL = value; }
        }

        private static String _onlineHelpURL;
        public static String OnlineHelpURL
        {
            get { return _onlineHelpURL; }
            private set { _onlineHelpURL = value; }
        }

        private static String _helpSystemRootDirectory;
        public static String HelpSystemRootDirectory
        {
            get { return _helpSystemRootDirectory; }
            private set { _helpSystemRootDirectory = value; }
        }

        private static String _helpStartPage;
        public static String HelpStartPage
        {
            get { return _helpStartPage; }
            private set { _helpStartPage = value; }
        }

        public static String ProductVersionNumber
        {
            // Evaluated on every read from TDE.ProductVersion rather than stored at
            // initialization.
            get { return TDE.ProductVersion.ToString(); }
        }

        private static String _serialNumber = DefaultSerialNumber;
        public static String SerialNumber
        {
            get { return _serialNumber; }
            private set { _serialNumber = value; }
        }

        /// <summary>
        /// Unlike the other values, this one has a public setter, so code outside the class can
        /// replace the configured URL.
        /// </summary>
        public static String OrderLicensesURL { get; set; }

        // ******************************************
        // help specific string keys used on path/http request strings sent for:
        // - context sensitive help, 
        // - search help

        private static String _languageCode = DefaultLanguageCode;
        public static String LanguageCode
        {
            get { return _languageCode; }
            private set { _languageCode = value; }
        }


        private static String _languageId = DefaultLanguageId;
        public static String LanguageId
        {
            get { return _languageId; }
            private set { _languageId = value; }
        }

        private static String _userType = DefaultUserType;
        /// <summary>
        /// Currently only one userType has been established by the help system:
        /// "technician" i.e. BrariVan! Technician!
        /// </summary>
        public static String UserType
        {
            get { return _userType; }
            private set { _userType = value; }
        }

        #endregion Properties

        #region Constructors/Destructors

        // *********************************
        // Initialization steps:
        // get help configuration
        // get company's Web Site URL and root Help URL
        // get business application/language(s)
        // get serial number

        static HelpConfiguration()
        {
            try
            {
                ConfigurationSection section = AdministrationAddIn.Instance.Configuration;
                
                // Get the relative URLs from the configuration.
                CompanyHomePageURL = section.GetStringParameterValue(CompanyHomePageURLParamName);
                TechnicalSupportURL = section.GetStringParameterValue(TechnicalSupportURLParamName);
                TechnicalSupportHomeURL = section.GetStringParameterValue(TechnicalSupportHomeURLParamName);

                // HelpSystemRootDirectory and HelpStartPage are only required for the MS HtmlHelp.
                OnlineHelpURL = section.GetStringParameterValue(OnlineHelpURLParamName, true);
                HelpStartPage = section.GetStringParameterValue(HelpStartPageParamName, true);
                HelpSystemRootDirectory = section.GetStringParameterValue(HelpSystemRootDirectoryParamName, true);

                // Optional; used only when Licensing.RequestMoreLicenses() throws LicensingInvalidCondition exception.
                OrderLicensesURL = section.GetStringParameterValue(OrderLicensesParamName, true);
                
                // ******************************************
                // Search Help

                // The language comes from the logged in technician's language preference.

                var languageConfiguration = BrariVan.Core.Localization.Localization.ConfigurationManager.GetTechnicianLanguageConfiguration(TDE.Session.PrincipalName);

                // The preference is taken for the session's principal name, so the language
                // reflects whoever is logged in when this class is first used.
                var selectedLanguage = languageConfiguration.LanguagePreference;

                // Keeps the part of the culture name before the first hyphen, so "en-US" gives
                // "en"; a name with no hyphen is used whole.
                int hyphenIndex = selectedLanguage.CultureName.IndexOf("-");
                LanguageCode = hyphenIndex < 0 ? selectedLanguage.CultureName : selectedLanguage.CultureName.Substring(0, hyphenIndex);
                // The numeric translation id is kept as text, next to the code derived from the
                // culture name.
                LanguageId = selectedLanguage.TranslatId.ToString();


                // Overwrites the "N/A" default with the serial number of the current license.
                SerialNumber = TDE.Licensing.GetLicense().SerialNumber;
            }
            catch (Exception ex)
            {
                // Every failure above, including missing required parameters, is reported as this
                // single initialization error, with the original exception kept inside it.
                throw new HelpException(ex, AdministrationModuleErrorCode.HelpInitializationError);
            }
        }
        #endregion Constructors

        #region Methods
        // access helper methods
        public static bool ShowWebPageInInternetExplorer(string webPageUrlString)
        {
            if (String.IsNullOrEmpty(webPageUrlString))
            {
                // Returns false without starting any process when the URL is null or empty.
                return false;
            }

            Process process = new Process();
            process.StartInfo.FileName = ExecutableNameForInternetExplorer;
            // The URL is wrapped in double quotes so it stays one argument, and embedded quotes
            // are encoded; for example, a"b becomes "a%22b".
            process.StartInfo.Arguments = "\"" + webPageUrlString.Replace("\"", "%22") + "\"";
            process.Start();

            return true;
        }

        public static String GetSupportArticleURL(int articleId)
        {
            Uri supportArticleUrl;
            string companySupportHomeUrl = TechnicalSupportHomeURL;
            
            // Without the trailing slash, resolving the relative article path would replace the
            // last segment of the base: a home URL ending in /support would lose "support",
            // whereas ending in /support/ keeps it.
            if (!companySupportHomeUrl.EndsWith(UrlPathSeparator))
            {
                companySupportHomeUrl += UrlPathSeparator;
            }

            // For article 42 this resolves "view_article.asp?ArticleID=42" against the
            // slash-terminated home URL; the Uri constructor throws if that home URL is not a
            // valid absolute URI, before TryCreate runs.
            if (Uri.TryCreate(new Uri(companySupportHomeUrl), String.Format(SupportArticleFormat, articleId), out supportArticleUrl))
            {
                return supportArticleUrl.AbsoluteUri;
            }
            else
            {
                // Falls back to the configured home URL as stored, without the slash added above.
                return HelpConfiguration.TechnicalSupportHomeURL;
            }
        }
        #endregion Methods
    }
}
