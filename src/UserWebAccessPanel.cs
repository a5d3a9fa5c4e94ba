namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using System.Windows.Forms;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Utility.Encryption;
    using BrariVan.Core.DirectoryImporter;
    using System.Management;
    using System.DirectoryServices;
    using System.Security.Principal;

    /// <summary>
    /// BrariVanPanel that displays self service details for a user.
    /// </summary>
    public partial class UserWebAccessPanel : BrariVanPanel, IGuidedStepHost
    {
    }
}
