namespace BrariVan.Framework.ErrorHandling
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>An application error raised with an <see cref="ErrorCode"/>.</summary>
	[Serializable]
	public class ApplicationErrorException : BaseException
	{
		/// <summary>An exception without code.</summary>
		public ApplicationErrorException()
		{
		}

		/// <summary>An exception for <paramref name="code"/>, its message formatted with <paramref name="parameters"/>.</summary>
		public ApplicationErrorException(ErrorCode code, params object[] parameters)
			: base(code, parameters)
		{
		}

		/// <summary>As above, wrapping the exception that caused it.</summary>
		public ApplicationErrorException(Exception wrappedException, ErrorCode code, params object[] parameters)
			: base(wrappedException, code, parameters)
		{
		}

		/// <summary>Wraps an exception.</summary>
		public ApplicationErrorException(Exception wrappedException)
			: base(wrappedException)
		{
		}

		/// <summary>Deserializes the exception.</summary>
		protected ApplicationErrorException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
