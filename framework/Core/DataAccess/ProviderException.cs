namespace BrariVan.Core.DataAccess
{
	using System;

	/// <summary>A database operation failed (in the product: an optimistic lock or a provider error).</summary>
	[Serializable]
	public class ProviderException : Exception
	{
		/// <summary>Creates the exception with <paramref name="message"/>.</summary>
		public ProviderException(string message) : base(message) { }

		/// <summary>Creates the exception with <paramref name="message"/> and its cause.</summary>
		public ProviderException(string message, Exception innerException) : base(message, innerException) { }
	}
}
