/*
 * Implements the command that sends the user to a question or support web page, with the license
 * deciding the path. A non-demo license opens the technical-support URL from configuration as is.
 * A demo license asks whether to include guided-task progress, then fills the demo question URL's
 * format placeholder with a query string. That string holds the build number, the language code
 * and, if the user agreed, a completed flag and date per guided task type. Task progress comes
 * from ExperienceCommon, which returns an empty collection on failure, so every task is then
 * reported as not completed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Licensing;
using BrariVan.Core.Credential;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("SendUsAQuestion", "Send us a question command")]
    public class SendUsAQuestionCommand : ApplicationCommand
    {
        private const string AskAQuestionUrlParameterName = "DemoExperienceAskAQuestionURL";
        private const string TechnicalSupportHomeURLParameterName = "TechnicalSupportHomeURL";

        private const string TaskCompletedYes = "y";
        private const string TaskCompletedNo = "n";
        private const string TaskCompletedStatusParamFormat = "t{0}={1}";
        private const string TaskCompletedDateParamFormat = "d{0}={1}";
        private const string LanguageCodeParamFormat = "lang={0}";
        private const string BuildParamFormat = "b={0}";
        private const string Ampersand = "&";

        /// <summary>
        /// Metadata ids for the message and caption of the include-progress question asked in demo
        /// mode.
        /// </summary>
        private const int IncludeGuidedTaskInfoConfirmDialogMessageId = 6821;
        private const int IncludeGuidedTaskInfoConfirmDialogCaptionId = 6822;

        /// <summary>
        /// Picks one of two configuration parameters based on the license each time it is read. A
        /// licensing instance is obtained and disposed on every read, and ExecuteCore reads this
        /// property separately from its own license check.
        /// </summary>
        public string AskAQuestionUrlFormat
        {
            get
            {
                using (Licensing licensing = LicensingFactory.GetInstance(null))
                {
                    License license = licensing.GetLicense();

                    if (license.IsDemo)
                        return AdministrationAddIn.Instance.Configuration.GetStringParameterValue(AskAQuestionUrlParameterName);
                    else
                        return AdministrationAddIn.Instance.Configuration.GetStringParameterValue(TechnicalSupportHomeURLParameterName);
                }
            }
        }

        public SendUsAQuestionCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            SendUsAQuestionCommand command = new SendUsAQuestionCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ExperienceModuleErrorCode.SendQuestionError; }
        }
        
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (Licensing licensing = LicensingFactory.GetInstance(null))
            {
                License license = licensing.GetLicense();

                if (!license.IsDemo)  //not a demo
                {
                    using (new WaitCursor())
                    {
                        // The non-demo URL is opened without formatting or a query string; the
                        // return leaves both using blocks, which restores the cursor and disposes
                        // the licensing object.
                        Process.Start(AskAQuestionUrlFormat);
                        return;
                    }
                }

                DialogResult confirmDialogResult = Module.AddIn.ShowDialog(IncludeGuidedTaskInfoConfirmDialogMessageId, IncludeGuidedTaskInfoConfirmDialogCaptionId,
                                                                            MessageBoxButtons.YesNoCancel,
                                                                            MessageBoxIcon.Question);
                bool doNavigate = true;
                bool includeGuidedTaskInfo = false;

                // Yes adds task progress, No navigates without it, and Cancel stops; any other
                // result keeps the defaults and navigates without progress.
                switch (confirmDialogResult)
                {
                    case DialogResult.Yes:
                        includeGuidedTaskInfo = true;
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        doNavigate = false;
                        break;
                }

                if (doNavigate)
                {
                    using (new WaitCursor())
                    {
                        string queryStrings = GetAskAQuestionQueryString(includeGuidedTaskInfo);
                        // The query string replaces {0} in the configured URL; a format without
                        // {0} drops it, and unbalanced braces make string.Format throw.
                        string url = string.Format(AskAQuestionUrlFormat, queryStrings);
                        Process.Start(url);
                    }
                }
            }
        }
        
        /// <summary>
        /// Progress parameters come first and end with '&amp;', so the build and language
        /// parameters follow directly. For example, with two task types and only type 1 done, the
        /// result is t0=n&amp;t1=y&amp;d1=&lt;short
        /// date&gt;&amp;b=&lt;version&gt;&amp;lang=&lt;code&gt;.
        /// </summary>
        private static string GetAskAQuestionQueryString(bool includeGuidedTaskInformation)
        {
            string buildNumberParam = string.Format(BuildParamFormat, HelpConfiguration.ProductVersionNumber);
            string languageCodeParam = string.Format(LanguageCodeParamFormat, HelpConfiguration.LanguageCode);
            StringBuilder returnValue = new StringBuilder();

            if (includeGuidedTaskInformation)
            {
                string guidedTasksStatus = GetGuidedTaskProgressInformationAsQueryString();
                returnValue.Append(guidedTasksStatus);
            }

            returnValue.Append(buildNumberParam);
            returnValue.Append(Ampersand);
            returnValue.Append(languageCodeParam);

            return returnValue.ToString();
        }

        public static string GetGuidedTaskProgressInformationAsQueryString()
        {
            Dictionary<string, GuidedTaskLog> guidedTaskLogsByName 
                = new Dictionary<string, GuidedTaskLog>();
            GuidedTaskLogCollection guidedTaskLogs 
                = ExperienceCommon.GetGuidedTaskLogsForCurrentTechnician();
            GuidedTaskType guidedType;

            // Logs are keyed by task name; two logs with the same name make Dictionary.Add throw
            // an ArgumentException.
            foreach (GuidedTaskLog log in guidedTaskLogs)
            {
                guidedTaskLogsByName.Add(log.GuidedTaskName, log);
            }
            StringBuilder statusParams = new StringBuilder();
            StringBuilder dateParams = new StringBuilder();
            string status = "";
            string date = "";
            GuidedTaskLog taskLog = null;

            //output in the following format:
            //t<taskType>=<y/n>&d<taskType>=<date>
            foreach (int taskTypeInt in Enum.GetValues(typeof(GuidedTaskType)))
            {
                // Each enum value is matched to a log by its ToString name, and its integer value
                // becomes the parameter suffix; a log whose name matches no member is ignored.
                guidedType = (GuidedTaskType)taskTypeInt;

                bool logFound = guidedTaskLogsByName.TryGetValue(guidedType.ToString(),out taskLog);
                if (logFound)
                {
                    status = TaskCompletedYes;
                    // The date is formatted with the current culture's short date pattern.
                    date = taskLog.CompletionDate.ToShortDateString();
                }
                else
                {
                    status = TaskCompletedNo;
                    date = string.Empty;
                }

                // Every task type gets a status pair, but date pairs appear only for completed
                // ones, and all status pairs come before all date pairs.
                statusParams.Append(string.Format(TaskCompletedStatusParamFormat, taskTypeInt, status)).Append(Ampersand);
                
                if (date != string.Empty)
                {
                    dateParams.Append(string.Format(TaskCompletedDateParamFormat, taskTypeInt, date)).Append(Ampersand);
                }
            }
            
            StringBuilder queryString = new StringBuilder();
            queryString.Append(statusParams.ToString());
            queryString.Append(dateParams.ToString());

            return queryString.ToString();
        }
    }
}
