namespace BrariVan.Utility.Common
{
	using System.Collections;

	/// <summary>List helpers.</summary>
	public static class ListUtility
	{
		/// <summary>Adds <paramref name="value"/> to the list unless it is null or already in it.</summary>
		public static void EnsureValueIsInList(IList list, object value)
		{
			if (list != null && value != null && !list.Contains(value))
				list.Add(value);
		}
	}
}
