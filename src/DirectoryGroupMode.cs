/*
 * Two modes, adding a group or showing properties; AddGroup is zero and so the default.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public enum DirectoryGroupMode
    {
        AddGroup,
        ShowProperties
    }
}
