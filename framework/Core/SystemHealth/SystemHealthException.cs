namespace BrariVan.Core.SystemHealth
{
	using System;
	using System.Runtime.Serialization;
	using BrariVan.Framework.ErrorHandling;

	/// <summary>
	/// An error of the system health monitoring.
	/// </summary>
	[Serializable]
	public class SystemHealthException : ApplicationErrorException
	{
		/// <summary>Wraps <paramref name="wrappedException"/> with <paramref name="code"/>.</summary>
		public SystemHealthException(Exception wrappedException, ErrorCode code, params object[] parameters)
			: base(wrappedException, code, parameters)
		{
		}

		/// <summary>Deserialises the exception.</summary>
		protected SystemHealthException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
