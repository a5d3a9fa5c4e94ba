namespace BrariVan.Core.Security
{
	using System.Collections.ObjectModel;

	/// <summary>A list of securable operations; an operation is held once.</summary>
	public class SecurableOperationCollection : Collection<SecurableOperation>
	{
		/// <summary>Adds the operation unless an equal one is held.</summary>
		protected override void InsertItem(int index, SecurableOperation item)
		{
			if (item != null && !Contains(item))
				base.InsertItem(index, item);
		}
	}
}
