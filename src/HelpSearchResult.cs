using System;
using System.Data;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// Details of a search result within the help index/manual.
	/// </summary>
	public class HelpSearchResult
	{
		#region private vars

		/// <summary>
		/// The type of the search result.
		/// </summary>
		private HelpSearchResultType _searchResultType;

        /// <summary>
        /// Helps determine the precedence/rank of the search result
        /// </summary>
        private int _relevance;
		/// <summary>
		/// The filetype of the page the search result is from.
		/// </summary>
        private string _filetype;
		/// <summary>
		/// The title of the page the search result is from.
		/// </summary>
		private string _pageTitle;
		/// <summary>
		/// Excerpt/synopsis of the search result.
		/// </summary>
        private string _excerpt;
		/// <summary>
		/// The real url of the page the search result is from.
		/// </summary>
		private string _pageUrl;

		#endregion

        #region HelpSearchResult CONSTANTS

        /// <summary>
        /// The FileName column
        /// </summary>
        public const string FileNameColumnName  = "FileName";
        /// <summary>
        /// The Source column
        /// </summary>
        public const string SourceColumnName    = "Source";
        /// <summary>
        /// The Title column
        /// </summary>
        public const string TitleColumnName     = "Title";
        /// <summary>
        /// The ScorePercent column
        /// </summary>
        public const string ScorePercentColumnName = "ScorePercent";
        /// <summary>
        /// The Filetype column
        /// </summary>
        public const string FiletypeColumnName     = "Filetype";
        /// <summary>
        /// The Synopsis column
        /// </summary>
        public const string SynopsisColumnName  = "Synopsis";

        #endregion

        #region constructor
        /// <summary>
        /// Every column must exist and hold a string; a missing column, a DBNull value or a
        /// non-numeric score throws and no result is built.
        /// </summary>
        public HelpSearchResult(DataRow resultDataRow)
        {
            this.PageUrl = (string)resultDataRow[HelpSearchResult.FileNameColumnName];
            string helpTypeString = (string)resultDataRow[HelpSearchResult.SourceColumnName];
            // Any source text that does not match an enum name exactly, including a case
            // difference, maps to Unknown instead of failing.
            this.SearchResultType = HelpResultTypeFromString(helpTypeString);
            this.PageTitle = (string)resultDataRow[HelpSearchResult.TitleColumnName];
            // The score arrives as text and must parse as a whole number, so "87" becomes 87 while
            // "87.5" throws a FormatException.
            this.Relevance = Int32.Parse((string)resultDataRow[HelpSearchResult.ScorePercentColumnName]);
            this.Filetype = (string)resultDataRow[HelpSearchResult.FiletypeColumnName];
            this.Excerpt = (string)resultDataRow[HelpSearchResult.SynopsisColumnName];
        }
        #endregion

        /// <summary>
        /// The type of the search result.
        /// </summary>
		public HelpSearchResultType SearchResultType
		{
			get { return _searchResultType; }
			private set { _searchResultType = value; }
		}
 
        /// <summary>
        /// The search result relevance
        /// </summary>
        public int Relevance
        {
            get { return _relevance; }
            private set { _relevance = value; }
        }

        /// <summary>
        /// The search result filetype.
        /// </summary>
        public string Filetype
        {
            get { return _filetype; }
            private set { _filetype = value; }
        }
		/// <summary>
		/// The title of the page the search result is from.
		/// </summary>
		public string PageTitle
		{
			get { return _pageTitle; }
			private set { _pageTitle = value; }
		}
		/// <summary>
		/// Excerpt/synopsis of the search result.
		/// </summary>
		public string Excerpt
		{
			get { return _excerpt; }
			private set { _excerpt = value; }
		}
		/// <summary>
		/// The real url of the page the search result is from.
		/// </summary>
		public string PageUrl
		{
			get { return _pageUrl; }
			private set { _pageUrl = value; }
		}

		/// <summary>
		/// Converts a string describing a source data to a HelpSearchResultType
		/// </summary>
		private static HelpSearchResultType HelpResultTypeFromString(string helpResultTypeString)
		{
			HelpSearchResultType helpResultType;
			// Comparison is ordinal and case-sensitive against the enum member names, and a null
			// source would throw here.
			if (helpResultTypeString.Equals(HelpSearchResultType.Help.ToString()))
			{
				helpResultType = HelpSearchResultType.Help;
			}
			else if (helpResultTypeString.Equals(HelpSearchResultType.KnowledgeBase.ToString()))
			{
				helpResultType = HelpSearchResultType.KnowledgeBase;
			}
			else if (helpResultTypeString.Equals(HelpSearchResultType.Manual.ToString()))
			{
				helpResultType = HelpSearchResultType.Manual;
			}
			else
			{
				helpResultType = HelpSearchResultType.Unknown;
			}
			return helpResultType;
		}
	}
}
