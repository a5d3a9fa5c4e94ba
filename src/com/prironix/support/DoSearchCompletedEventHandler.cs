using System.CodeDom.Compiler;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration.com.prironix.support
{
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void DoSearchCompletedEventHandler(object sender, DoSearchCompletedEventArgs e);
}
