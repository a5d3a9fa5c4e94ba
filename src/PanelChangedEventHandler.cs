/*
 * Handler for panel changes; it receives only the event arguments, with no sender parameter.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public delegate void PanelChangedEventHandler(PanelChangedEventArgs panelChangedEventArgs);
}
