namespace BrariVan.Core.Security
{
	using System.Collections.Generic;

	/// <summary>The permissions of a role per securable operation.</summary>
	public class SecurableOperationPermissionDictionary : Dictionary<SecurableOperation, SecurableOperationPermission>
	{
		/// <summary>An empty dictionary.</summary>
		public SecurableOperationPermissionDictionary()
		{
		}

		/// <summary>A copy of <paramref name="source"/>.</summary>
		public SecurableOperationPermissionDictionary(IDictionary<SecurableOperation, SecurableOperationPermission> source)
			: base(source)
		{
		}

		/// <summary>Adds the entries of <paramref name="other"/>; its permission wins for an operation in both.</summary>
		public void Append(IDictionary<SecurableOperation, SecurableOperationPermission> other)
		{
			if (other == null)
				return;
			foreach (KeyValuePair<SecurableOperation, SecurableOperationPermission> entry in other)
				this[entry.Key] = entry.Value;
		}

		/// <summary>A new dictionary with the entries of both; the right one wins for an operation in both.</summary>
		public static SecurableOperationPermissionDictionary operator +(SecurableOperationPermissionDictionary left, SecurableOperationPermissionDictionary right)
		{
			SecurableOperationPermissionDictionary result = left == null ? new SecurableOperationPermissionDictionary() : new SecurableOperationPermissionDictionary(left);
			result.Append(right);
			return result;
		}
	}
}
