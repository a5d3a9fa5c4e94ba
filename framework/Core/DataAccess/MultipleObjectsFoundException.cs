namespace BrariVan.Core.DataAccess
{
	using System;

	/// <summary>More than one stored object matched where one was expected.</summary>
	[Serializable]
	public class MultipleObjectsFoundException : Exception
	{
		/// <summary>Creates the exception with <paramref name="message"/>.</summary>
		public MultipleObjectsFoundException(string message) : base(message) { }

		/// <summary>Creates the exception with <paramref name="message"/> and its cause.</summary>
		public MultipleObjectsFoundException(string message, Exception innerException) : base(message, innerException) { }
	}
}
