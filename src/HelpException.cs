using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// An error of the help (configuration, URL building or connection to the online help), carrying an AdministrationModuleErrorCode.
	/// </summary>
	[Serializable]
	public class HelpException : BaseException
	{
		public HelpException()
		{ }

		/// <summary>
		/// The parameters are passed through with the error code to the base exception.
		/// </summary>
		public HelpException(ErrorCode code, params object[] parameters)
			: base(code, parameters)
		{ }

		public HelpException(Exception wrappedException, ErrorCode code, params object[] parameters)
			: base(wrappedException, code, parameters)
		{ }

		public HelpException(Exception wrappedException) : base(wrappedException) { }

		protected HelpException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
