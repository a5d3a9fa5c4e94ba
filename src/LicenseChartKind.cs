/*
 * Two chart kinds; PieChart, being zero, is the default.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    enum LicenseChartKind
    {
        PieChart, 
        BarChart
    } 
}
