namespace BrariVan.Application.Framework.Validation
{
	using System;

	/// <summary>
	/// Checks of the arguments the framework is given.
	/// </summary>
	public static class Guard
	{
		/// <summary>Throws <see cref="ArgumentNullException"/> when <paramref name="value"/> is null.</summary>
		public static void NotNull(object value, string name)
		{
			if (value == null)
			{
				throw new ArgumentNullException(name);
			}
		}
	}
}
