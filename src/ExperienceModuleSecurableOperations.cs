/*
 * Holds the experience module's securable operations as an eagerly created singleton whose
 * constructor registers its one operation.
 */
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class ExperienceModuleSecurableOperations : ComponentSecurableOperations
    {
        private static string SecurityDomain = typeof(ExperienceModule).FullName;

        public static readonly SecurableOperation MyOperationName =
            new SecurableOperation(SecurityDomain, "MyOperationName", "My Localized Operation Name", SecurableOperationPermission.ReadOnly);

        protected ExperienceModuleSecurableOperations()
        {
            AddOperation(MyOperationName);
        }

        /// <summary>
        /// Static fields initialize in text order, so SecurityDomain and MyOperationName are set
        /// before this constructor call runs AddOperation; moving this line above them would pass a
        /// null operation.
        /// </summary>
        private static ExperienceModuleSecurableOperations _instance = new ExperienceModuleSecurableOperations();

        public static ExperienceModuleSecurableOperations Instance
        {
            get { return _instance; }
        }
    }
}
