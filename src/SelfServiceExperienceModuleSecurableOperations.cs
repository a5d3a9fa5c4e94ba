// No warnings about the use of deprecated members.
#pragma warning disable 612


using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Standard application securable operations for the Administration Addin.
    /// </summary>
    public class SelfServiceExperienceModuleSecurableOperations : ComponentSecurableOperations
    {
        #region Fields

            /// <summary>
            /// The security domain is the module's full type name, which also matches the module
            /// Key.
            /// </summary>
            private static string SecurityDomain = typeof(SelfServiceExperienceModule).FullName;

            /// <summary>
            /// Description of OperationName.
            /// </summary>
            public static readonly SecurableOperation MyOperationName =
                new SecurableOperation(SecurityDomain, "MyOperationName", "My Localized Operation Name", SecurableOperationPermission.Denied);

            /// <summary>
            /// Created once when the type is first used; the protected constructor keeps other code
            /// from creating a second one.
            /// </summary>
            private static SelfServiceExperienceModuleSecurableOperations _instance = new SelfServiceExperienceModuleSecurableOperations();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SelfServiceExperienceModuleSecurableOperations"/> class.
        /// </summary>
        protected SelfServiceExperienceModuleSecurableOperations()
        {
            // Every operation must be added here to be part of the collection the module
            // registers.
            AddOperation(MyOperationName);
        }

        #endregion Constructors

        #region Properties

            /// <summary>
            /// Gets the instance.
            /// </summary>
            /// <value>The instance.</value>
            public static SelfServiceExperienceModuleSecurableOperations Instance
            {
                get { return _instance; }
            }

        #endregion Properties
    }
}
