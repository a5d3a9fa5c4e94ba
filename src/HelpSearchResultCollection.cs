using System.Collections.Generic;

using BrariVan.Application.TechnicianClient.AddIn.Administration;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Collection of HelpSearchResults.
    /// </summary>
    public class HelpSearchResultCollection : List<HelpSearchResult>
    {
    }
}
