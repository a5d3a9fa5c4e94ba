using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The securable operations of the reporting module, registered by
    /// ReportingModule.RegisterSecureableOperations.
    /// </summary>
    public class ReportingSecurableOperations : ComponentSecurableOperations
    {
        /// <summary>
        /// The security domain is the module's full type name, the same value as
        /// ReportingModule.Key.
        /// </summary>
        private static string SecurityDomain = typeof(ReportingModule).FullName;

        /// <summary>
        /// Viewing reports; without it the reporting module stays hidden. Roles without an entry
        /// may view.
        /// </summary>
        public static readonly SecurableOperation ViewReport =
            CreateOperation(SecurityDomain, "ViewReport", "View reports", SecurableOperationPermission.ReadOnly);

        protected ReportingSecurableOperations()
        {
            AddOperation(ViewReport);
        }

        /// <summary>
        /// Declared after the static operation field, so it is created before the constructor
        /// adds it.
        /// </summary>
        private static ReportingSecurableOperations _instance = new ReportingSecurableOperations();

        /// <summary>
        /// The single instance.
        /// </summary>
        public static ReportingSecurableOperations Instance
        {
            get { return _instance; }
        }
    }
}
