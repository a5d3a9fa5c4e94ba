namespace BrariVan.Core.DataAccess
{
	using System;

	/// <summary>No stored object matched where one was expected.</summary>
	[Serializable]
	public class ObjectNotFoundException : Exception
	{
		/// <summary>Creates the exception with <paramref name="message"/>.</summary>
		public ObjectNotFoundException(string message) : base(message) { }

		/// <summary>Creates the exception with <paramref name="message"/> and its cause.</summary>
		public ObjectNotFoundException(string message, Exception innerException) : base(message, innerException) { }
	}
}
