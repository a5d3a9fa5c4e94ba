/*
 * Exception type for the administration add-in; each constructor passes its arguments unchanged to
 * BaseException, which holds the error code, parameters and any wrapped exception.
 */
using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[Serializable]
	public class AdministrationAddInException : BaseException
	{
		public AdministrationAddInException()
		{ }

		public AdministrationAddInException(ErrorCode code, params object[] parameters)
			: base(code, parameters)
		{ }

		public AdministrationAddInException(Exception wrappedException, ErrorCode code, params object[] parameters)
			: base(wrappedException, code, parameters)
		{ }

		public AdministrationAddInException(Exception wrappedException) : base(wrappedException) { }

		/// <summary>
		/// Needed so instances of this [Serializable] exception can be rebuilt when they are
		/// deserialized.
		/// </summary>
		protected AdministrationAddInException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
