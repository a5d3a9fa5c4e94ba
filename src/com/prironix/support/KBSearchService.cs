using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration.com.prironix.support
{
    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "KBSearchServiceSoap", Namespace = "http://support.prironix.com/")]
    public partial class KBSearchService : SoapHttpClientProtocol
    {
        private SendOrPostCallback DoSearchOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public KBSearchService()
        {
            this.Url = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Settings.Default.BrariVan_Application_AddIn_Administration_com_prironix_support_KBSearchService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true)
                            && (this.useDefaultCredentialsSetExplicitly == false))
                            && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event DoSearchCompletedEventHandler DoSearchCompleted;

        /// <remarks/>
        [SoapDocumentMethod("http://support.prironix.com/DoSearch", RequestNamespace = "http://support.prironix.com/", ResponseNamespace = "http://support.prironix.com/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet DoSearch(string phrase, string version, string language)
        {
            object[] results = this.Invoke("DoSearch", new object[] {
                        phrase,
                        version,
                        language});
            return ((DataSet)(results[0]));
        }

        /// <remarks/>
        public void DoSearchAsync(string phrase, string version, string language)
        {
            this.DoSearchAsync(phrase, version, language, null);
        }

        /// <remarks/>
        public void DoSearchAsync(string phrase, string version, string language, object userState)
        {
            if ((this.DoSearchOperationCompleted == null))
            {
                this.DoSearchOperationCompleted = new SendOrPostCallback(this.OnDoSearchOperationCompleted);
            }
            this.InvokeAsync("DoSearch", new object[] {
                        phrase,
                        version,
                        language}, this.DoSearchOperationCompleted, userState);
        }

        private void OnDoSearchOperationCompleted(object arg)
        {
            if ((this.DoSearchCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DoSearchCompleted(this, new DoSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (((url == null)
                        || (url == string.Empty)))
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024)
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)))
            {
                return true;
            }
            return false;
        }
    }
}
