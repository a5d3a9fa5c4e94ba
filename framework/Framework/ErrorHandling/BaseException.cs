namespace BrariVan.Framework.ErrorHandling
{
	using System;
	using System.Runtime.Serialization;
	using System.Security.Permissions;

	/// <summary>
	/// The base of the product's exceptions: carries an <see cref="ErrorCode"/> and the arguments
	/// raised with it; its message is the code's default message with those arguments.
	/// </summary>
	[Serializable]
	public class BaseException : Exception
	{
		#region Fields

		[NonSerialized]
		private ErrorCode _errorCode;
		private string _code;
		private object[] _parameters;

		#endregion

		#region Constructors

		/// <summary>An exception without code.</summary>
		public BaseException()
		{
			_parameters = new object[0];
		}

		/// <summary>An exception for <paramref name="code"/>, its message formatted with <paramref name="parameters"/>.</summary>
		public BaseException(ErrorCode code, params object[] parameters)
			: base(MessageOf(code, parameters))
		{
			SetCode(code, parameters);
		}

		/// <summary>As <see cref="BaseException(ErrorCode, object[])"/>, wrapping the exception that caused it.</summary>
		public BaseException(Exception wrappedException, ErrorCode code, params object[] parameters)
			: base(MessageOf(code, parameters), wrappedException)
		{
			SetCode(code, parameters);
		}

		/// <summary>Wraps an exception; a wrapped <see cref="BaseException"/> passes on its code.</summary>
		public BaseException(Exception wrappedException)
			: base(wrappedException == null ? null : wrappedException.Message, wrappedException)
		{
			BaseException inner = wrappedException as BaseException;
			SetCode(inner == null ? null : inner.ErrorCode, inner == null ? null : inner.Parameters);
		}

		/// <summary>Deserializes the exception.</summary>
		protected BaseException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			_code = info.GetString("ErrorCode");
			_errorCode = ErrorCode.FromCode(_code);
			_parameters = new object[0];
		}

		#endregion

		#region Properties

		/// <summary>The error code, or null.</summary>
		public ErrorCode ErrorCode
		{
			get { return _errorCode ?? ErrorCode.FromCode(_code); }
		}

		/// <summary>The arguments raised with the code.</summary>
		public object[] Parameters
		{
			get { return _parameters; }
		}

		#endregion

		#region Methods

		/// <summary>Stores the code string with the base data.</summary>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("ErrorCode", _code);
		}

		private void SetCode(ErrorCode code, object[] parameters)
		{
			_errorCode = code;
			_code = code == null ? null : code.Code;
			_parameters = parameters ?? new object[0];
		}

		private static string MessageOf(ErrorCode code, object[] parameters)
		{
			return code == null ? null : code.FormatMessage(parameters);
		}

		#endregion
	}
}
