using System;

using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class SelfServiceExperienceModuleErrorCode : BrariVan.Framework.ErrorHandling.ErrorCode
    {
        #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="SelfServiceExperienceModuleErrorCode"/> class.
            /// </summary>
            /// <param name="code"></param>
            protected SelfServiceExperienceModuleErrorCode(String code) : base(code)
            {
            }
        #endregion Constructors

        #region Error Code Table
            ///<summary>
            ///<b>Default Error Message:</b><br />
            ///"An error occurred while launching the Self Service web application"
            ///<br /><br />
            ///<b>System Message:</b><br />
            /// Should be Logged
            ///</summary>
            [DefaultErrorMessage("An error occurred while launching the Self Service web application")]
            public static readonly SelfServiceExperienceModuleErrorCode LaunchSelfServiceWebError = new SelfServiceExperienceModuleErrorCode("Module.SelfServiceExperience.001");

            ///<summary>
            ///<b>Default Error Message:</b><br />
            ///"Web Server URL is not configured in Brarivan.CFG"
            ///<br /><br />
            ///<b>System Message:</b><br />
            /// Should be Logged
            ///</summary>
            [DefaultErrorMessage("Web Server URL is not configured in Brarivan.CFG")]
            public static readonly SelfServiceExperienceModuleErrorCode SelfServiceWebURLNotFoundError = new SelfServiceExperienceModuleErrorCode("Module.SelfServiceExperience.002");

            ///<summary>
            ///<b>Default Error Message:</b><br />
            ///"URL defined is not accessible."
            ///<br /><br />
            ///<b>System Message:</b><br />
            /// Should be Logged
            ///</summary>
            [DefaultErrorMessage("URL defined is not accessible.")]
            public static readonly SelfServiceExperienceModuleErrorCode SelfServiceWebURLNotRespondingError = new SelfServiceExperienceModuleErrorCode("Module.SelfServiceExperience.003");
        #endregion Error Code Table
    }
}
