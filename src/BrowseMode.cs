/*
 * Numbered browse modes; None is zero, so it is the default value of the type.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    enum BrowseMode
    {
        None = 0,
        Regular = 1,
        GroupSearch = 2,
        Find = 3,
        FindExpand = 4
    }
}
