/*
 * Implements the command that opens a webinar sign-up page: the URL format is read from the add-in
 * configuration, and its {0} placeholder receives the help language code.
 */
using System.Diagnostics;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Credential;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("SignUpForWebinar", "Sign up for a webinar command")]
    public class SignUpForWebinar : ApplicationCommand
    {
        private const string WebinarUrlParameterName = "DemoExperienceWebinarURL";

        /// <summary>
        /// Read from configuration on every access, with no caching.
        /// </summary>
        public string WebinarUrlFormat
        {
            get 
            { 

                return AdministrationAddIn.Instance.Configuration.GetStringParameterValue(WebinarUrlParameterName); 
                
            }
        }

        public SignUpForWebinar(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            SignUpForWebinar command = new SignUpForWebinar(Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ExperienceModuleErrorCode.SignUpForWebinarError; }
        }


        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            string url;
            using (new WaitCursor())
            {
                // For a format ending in lang={0} and language code en, the opened URL ends in
                // lang=en; a format without {0} ignores the language code.
                url = string.Format(WebinarUrlFormat, HelpConfiguration.LanguageCode);
                Process.Start(url);
            }
        }
    }
}
