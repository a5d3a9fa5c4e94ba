/*
 * Exception type for reporting module errors; each constructor hands its code, arguments or
 * wrapped exception to BaseException.
 */
using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// An error of the reporting module, carrying a <see cref="ReportingModuleErrorCode"/>.
	/// </summary>
	[Serializable]
	public class ReportingModuleException : BaseException
	{
		public ReportingModuleException()
		{ }

		public ReportingModuleException(ErrorCode code, params object[] parameters)
			: base(code, parameters)
		{ }

		public ReportingModuleException(Exception wrappedException, ErrorCode code, params object[] parameters)
			: base(wrappedException, code, parameters)
		{ }

		public ReportingModuleException(Exception wrappedException) : base(wrappedException) { }

		/// <summary>
		/// Serialization constructor, needed so the [Serializable] exception can be deserialized.
		/// </summary>
		protected ReportingModuleException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
