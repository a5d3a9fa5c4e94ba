/*
 * Handler for panel creation; like the changed handler, it takes no sender parameter.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public delegate void PanelCreatedEventHandler(PanelCreatedEventArgs panelCreatedEventArgs);
}
