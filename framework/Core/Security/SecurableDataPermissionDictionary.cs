namespace BrariVan.Core.Security
{
	using System.Collections.Generic;

	/// <summary>The permissions of a role per securable data item.</summary>
	public class SecurableDataPermissionDictionary : Dictionary<SecurableData, SecurableDataPermission>
	{
		/// <summary>An empty dictionary.</summary>
		public SecurableDataPermissionDictionary()
		{
		}

		/// <summary>A copy of <paramref name="source"/>.</summary>
		public SecurableDataPermissionDictionary(IDictionary<SecurableData, SecurableDataPermission> source)
			: base(source)
		{
		}

		/// <summary>Adds the entries of <paramref name="other"/>; its permission wins for an item in both.</summary>
		public void Append(IDictionary<SecurableData, SecurableDataPermission> other)
		{
			if (other == null)
				return;
			foreach (KeyValuePair<SecurableData, SecurableDataPermission> entry in other)
				this[entry.Key] = entry.Value;
		}

		/// <summary>A new dictionary with the entries of both; the right one wins for an item in both.</summary>
		public static SecurableDataPermissionDictionary operator +(SecurableDataPermissionDictionary left, SecurableDataPermissionDictionary right)
		{
			SecurableDataPermissionDictionary result = left == null ? new SecurableDataPermissionDictionary() : new SecurableDataPermissionDictionary(left);
			result.Append(right);
			return result;
		}
	}
}
