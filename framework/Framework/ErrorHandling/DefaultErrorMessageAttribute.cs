namespace BrariVan.Framework.ErrorHandling
{
	using System;

	/// <summary>
	/// The message used for an <see cref="ErrorCode"/> field when no other is given; it may hold
	/// composite format placeholders ({0}, {1}, ...) for the arguments raised with the code.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	public sealed class DefaultErrorMessageAttribute : Attribute
	{
		private readonly string _message;

		/// <summary>Creates the attribute with its message.</summary>
		public DefaultErrorMessageAttribute(string message)
		{
			_message = message;
		}

		/// <summary>The default message.</summary>
		public string Message
		{
			get { return _message; }
		}
	}
}
