/*
 * Tells whether a module selection changed; ModuleAlreadySelected is zero and so the default.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    enum ReportingModuleSelectionResult
    {
        ModuleAlreadySelected = 0,
        ModuleSelectionChanged
    }
}
