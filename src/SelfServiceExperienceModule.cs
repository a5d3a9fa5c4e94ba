/*
 * Plugs the self service experience module into the application. Loading adds its three commands,
 * and the securable operations come from the shared operations singleton and are registered with
 * the security service. The module also supplies an explorer and a navigation bar item. Its key is
 * the full type name, the same string the securable operations class uses as its security domain.
 */
using System.Xml.Serialization;

using BrariVan.Business.Administration;
using BrariVan.Business.Administration.Configuration;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;
using BrariVan.Utility.Common.Logging;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Module for the Self Service Experience module.
    /// </summary>
    public sealed class SelfServiceExperienceModule : ApplicationModule
    {
        #region Constants
            private const int NameMetadataIdValue = 6490;
            private const int MenuNameMetadataIdValue = 6557;

            /// <summary>
            /// The key which identifies the module.
            /// </summary>
            public static readonly string Key = typeof(SelfServiceExperienceModule).FullName;
        #endregion Constants

        #region Properties
            /// <summary>
            /// Gets the name of the module.
            /// </summary>
            /// <value>A string which identifies the module.</value>
            public override int NameMetadataId
            {
                get { return NameMetadataIdValue; }
            }

            public override int MenuNameMetadataId
            {
                get { return MenuNameMetadataIdValue; }
            }
        #endregion Properties

        #region Constructors
            /// <summary>
            /// Creates a new SelfServiceExperienceModule.
            /// </summary>
            /// <param name="addIn"></param>
            public SelfServiceExperienceModule(ApplicationAddIn addIn) : base(Key, addIn)
            {
            }
        #endregion Constructors

        #region ApplicationModule Overrides

            /// <see cref="ApplicationModule.InitializeCore"/>
            protected override void InitializeCore()
            {
            }

            /// <see cref="ApplicationModule.LoadCommands"/>
            protected override void LoadCommands()
            {
                // The explorer's SetUpCommands looks these up by the names LaunchSelfServiceWeb,
                // SendUsAQuestion and SignUpForWebinar, so each command added here must answer to
                // one of those names.
                Commands.Add( new LaunchSelfServiceWebCommand( this ) );
                Commands.Add( new SendUsAQuestionCommand( this ) );
                Commands.Add( new SignUpForWebinar( this ) );
            }

            /// <summary>
            /// Registers the Collection of Security Objects for Client OCM Securable Operations
            /// </summary>
            public override void RegisterSecureableOperations()
            {
                // The operations come from the singleton's static instance, whose constructor adds
                // one operation. They are stored on the module first and then registered with the
                // security service.
                this.SecureableOperations = SelfServiceExperienceModuleSecurableOperations.Instance.Operations;
                TDE.Security.RegisterSecurableOperations(this.SecureableOperations);
            }

            /// <see cref="ApplicationModule.CreateExplorer"/>
            public override IExplorer CreateExplorer(CommandBarCollection commandBars)
            {
                // No explorer is built for an invisible module, and null is returned, so callers
                // must expect null.
                if ( !IsVisible )
                {
                    return null;
                }

                return new SelfServiceExperienceExplorer( this, commandBars );
            }

            /// <see cref="ApplicationModule.CreateNavigationBarItem"/>
            public override NavigationBarItem CreateNavigationBarItem()
            {
                // The item carries this module and its icon resource; the explorer later finds its
                // entry in the main navigation bar by module name.
                return new NavigationBarItem(this, Resources.self_service_experience_24);
            }

            /// <see cref="ApplicationModule.DisposeCore"/>
            protected override void DisposeCore()
            {
            }

        #endregion ApplicationModule Overrides
    }
}
