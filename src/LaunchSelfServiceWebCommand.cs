using System;
using System.Net;
using System.Diagnostics;
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Licensing;
using BrariVan.Business.Administration;
using BrariVan.Business.Administration.Configuration;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Registered under the key "LaunchSelfServiceWeb"; the explorer looks the command up in the
    /// module's command collection by this exact string.
    /// </summary>
    [CommandHandlerAttribute("LaunchSelfServiceWeb")]
    public class LaunchSelfServiceWebCommand : ApplicationCommand
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="LaunchSelfServiceWebCommand"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        public LaunchSelfServiceWebCommand(ApplicationModule module) : base(module)
        {
        }
        #endregion

        #region ApplicationCommand implementation
        /// <summary>
        /// Gets the error code used to report any errors occurring during command execution.
        /// </summary>
        /// <value>The error code.</value>
        protected override ErrorCode ErrorCode
        {
            get { return SelfServiceExperienceModuleErrorCode.LaunchSelfServiceWebError; }
        }

        /// <summary>
        /// Gets a value indicating if the prerequisite for enabling the command has been met.
        /// </summary>
        /// <value><c>true</c> if prerequisite is met, otherwise <c>false</c></value>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool result = false;
                // All three checks must pass before the licence quantity is read: the web
                // component installed, the technician web licence and the web end-user licence.
                if (BrariVan.Business.Administration.Administration.ConfigurationManager.SelfServiceConfiguration.IsWebInstalled &&
                    TDE.Licensing.IsItemLicensed(LicenseItemName.TechnicianWeb) &&
                    TDE.Licensing.IsItemLicensed(LicenseItemName.WebEndUsers))
                {
                    int webEndUserLics = TDE.Licensing.GetItemQuantity(LicenseItemName.WebEndUsers);
                    // A licensed item with a quantity of zero still leaves the command disabled;
                    // at least one web end-user licence is required.
                    result = webEndUserLics > 0;
                }
                return result;
            }
        }

        /// <summary>
        /// Executes the core logic of the command.
        /// </summary>
        /// <param name="sender">The object on which the command is executed.</param>
        /// <param name="args">The event argument.</param>
        protected override void ExecuteCore(Object sender, CommandExecutionEventArgs args)
        {
            string webServerUrl = BrariVan.Business.Administration.Administration.ConfigurationManager.SelfServiceConfiguration.WebServerURL;
            // An empty or missing URL is reported and nothing is launched, so no request is made.
            if (ValueUtility.IsEmptyOrNullString(webServerUrl))
            {
                TDE.ShowErrorDialog(SelfServiceExperienceModuleErrorCode.SelfServiceWebURLNotFoundError, webServerUrl);
                return;
            }
            else
            {
                if (!webServerUrl.EndsWith("/"))
                {
                    webServerUrl += "/";
                }
                webServerUrl += "SelfService";
            }

            HttpWebRequest webServerRequest = (HttpWebRequest)WebRequest.Create(webServerUrl);
            // HEAD asks for status only, so the reachability check does not download the page
            // body.
            webServerRequest.Method = "HEAD";
            webServerRequest.ContentType = "application/x-www-form-urlencoded";
            try
            {
                HttpWebResponse webResponse = (HttpWebResponse)webServerRequest.GetResponse();
                // A reachable server that answers with any status other than 200 blocks the launch
                // and shows its status description.
                if (webResponse.StatusCode != HttpStatusCode.OK)
                {
                    TDE.ShowErrorDialog(SelfServiceExperienceModuleErrorCode.SelfServiceWebURLNotRespondingError, webResponse.StatusDescription);
                    return;
                }
            }
            catch (WebException webEx)
            {
                // A web exception is only logged; execution falls through and the browser is still
                // opened, so an unreachable server does not block the launch.
                Log.Error(webEx, "Caught web exception when attempting to access self service web. Message: {0} Status: {1}", webEx.Message, webEx.Status);
            }

            // launch the web browser , regardless of exceptions
            Process.Start(webServerUrl);
        }

        /// <see cref="ICloneable.Clone()"/>
        public override object Clone()
        {
            // The clone is built on the same module and then receives the base properties.
            LaunchSelfServiceWebCommand cloned = new LaunchSelfServiceWebCommand(Module);
            base.CloneProperties(cloned);
            return cloned;
        }
        #endregion
    }
}
