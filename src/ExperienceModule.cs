/*
 * Defines the experience application module. It is keyed by its full type name, made visible on
 * initialization, and registers the four experience commands. It also creates an
 * ExperienceExplorer and a navigation bar item with its icon.
 */
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;

using MenuBarItem = BrariVan.Application.Framework.AOM.MenuBarItem;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public sealed class ExperienceModule : ApplicationModule
    {
        /// <summary>
        /// ExperienceModuleSecurableOperations also uses this full type name, as its security
        /// domain.
        /// </summary>
        public static readonly string Key = typeof(ExperienceModule).FullName;

        private const int NameMetadataIdValue = 6476;
        private const int MenuNameMetadataIdValue = 6556;

        public override int NameMetadataId
        {
            get { return NameMetadataIdValue; }
        }

        public override int MenuNameMetadataId
        {
            get { return MenuNameMetadataIdValue; }
        }

        public ExperienceModule(ApplicationAddIn addIn)
            : base(Key, addIn)
        {
        }

        protected override void InitializeCore()
        {
            IsVisible = true; // This always displays the module in the navigation bar.
        }

        /// <summary>
        /// The commands added here are the ones ExperienceExplorer.SetUpCommands fetches by name,
        /// so those lookups depend on this list.
        /// </summary>
        protected override void LoadCommands()
        {
            Commands.Add(new SendUsAQuestionCommand(this));
            Commands.Add(new SignUpForWebinar(this));
            Commands.Add(new StopGuidedTaskCommand(this));
            Commands.Add(new ResetGuidedTaskProgressCommand(this));
        }

        public override void RegisterSecureableOperations()
        {
            TDE.Security.RegisterSecurableOperations(SecureableOperations);
        }

        public override IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            // Returns no explorer while the module is not visible; InitializeCore sets IsVisible
            // to true.
            if (!IsVisible)
            {
                return null;
            }
            return new ExperienceExplorer(this, commandBars);
        }

        public override NavigationBarItem CreateNavigationBarItem()
        {
            return new NavigationBarItem(this, Properties.Resources.brarivan_experience_24);
        }

        protected override void DisposeCore()
        {
        }
    }
}
