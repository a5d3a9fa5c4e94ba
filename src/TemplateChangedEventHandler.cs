using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Public delegate to handle the template changed event.
    /// </summary>
    public delegate void TemplateChangedEventHandler(EventArgs templateChangedEventArgs);
}
