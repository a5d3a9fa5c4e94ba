namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Last page of the configuration wizard: says the set-up is done and that Finish saves it. It
    /// holds no settings of its own.
    /// </summary>
    public class WizardFinishPanel : WizardWelcomePanel
    {
        #region Constants

        private const int PanelTitleMetadataId = 96006;
        private const int FinishTextMetadataId = 96007;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="WizardFinishPanel"/>.
        /// </summary>
        public WizardFinishPanel()
            : base("WizardFinishPanel", PanelTitleMetadataId, FinishTextMetadataId)
        {
        }

        #endregion
    }
}
