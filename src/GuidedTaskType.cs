/*
 * Guided task kinds numbered 1 through 10 in declaration order; zero, the default, names no
 * member.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    enum GuidedTaskType
    {
        CreateTechnician = 1,

        CreateRequestor,

        AuditLocalMachine,

        CreateWorkOrder,

        EditWorkOrder,

        CloseWorkOrder,

        ViewDashboard,

        ViewWorkOrdersInGrid,

        ViewPredefinedReport,

        CreateRequestForChange
    }
}
