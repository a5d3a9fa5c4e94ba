/*
 * Handler that takes a ShowPanelEventArgs and no sender parameter.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public delegate void ShowPanelEventHandler(ShowPanelEventArgs showPanelEventArgs);
}
