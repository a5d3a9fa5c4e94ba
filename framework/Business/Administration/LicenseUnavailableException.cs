namespace BrariVan.Business.Administration
{
	using System;

	/// <summary>
	/// No licence of the needed type is left to allocate.
	/// </summary>
	[Serializable]
	public class LicenseUnavailableException : Exception
	{
		/// <summary>Creates the exception with <paramref name="message"/>.</summary>
		public LicenseUnavailableException(string message) : base(message)
		{
		}
	}
}
