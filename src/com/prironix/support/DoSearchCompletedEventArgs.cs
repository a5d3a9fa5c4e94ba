using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration.com.prironix.support
{
    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class DoSearchCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal DoSearchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public DataSet Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((DataSet)(this.results[0]));
            }
        }
    }
}
