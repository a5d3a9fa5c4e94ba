/*
 * KnowledgeBase is zero and so the default value, not Unknown, which is three.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public enum HelpSearchResultType
    {
        KnowledgeBase,
        Help,
        Manual,
        Unknown
    }
}
