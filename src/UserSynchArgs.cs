using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Localization;
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
  /// <summary>
  /// Raised when the application requests an User Synchronization update with Active Directory
  /// </summary>
  public class UserSynchArgs:CommandExecutionEventArgs
	{
    /// <summary>
    /// Application Controller name
    /// </summary>
    private const string ArgsName = "UserSynchArgs";

    /// <summary>
    /// Create a new instance of the UserSyncArgs class
    /// </summary>
    /// <param name="wizardMode">true, when user synchronization request is called from the configuration wizard</param>
    public UserSynchArgs(bool wizardMode)
      : base(ArgsName)
		{
      // Goes through the property setter, so the flag can still be changed after construction by
      // whoever handles the request.
      WizardMode = wizardMode;
    }

    /// <summary>
    /// This variable will be modified to denote if the user synchronization needs to be called as part of the configuration wizard
    /// </summary>
    private bool _wizardMode;

    /// <summary>
    /// True when the synchronization is started from the configuration wizard rather than from the
    /// normal administration view.
    /// </summary>
    public bool WizardMode
    {
      get { return _wizardMode; }
      set { _wizardMode = value; }
    }
  }

}
