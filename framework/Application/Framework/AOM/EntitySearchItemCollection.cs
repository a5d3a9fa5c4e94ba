namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// Entity search items, also looked up by key.
	/// </summary>
	public class EntitySearchItemCollection : Collection<EntitySearchItem>
	{
		/// <summary>Gets the item with <paramref name="key"/>, or null.</summary>
		public EntitySearchItem this[string key]
		{
			get
			{
				foreach (EntitySearchItem item in this)
				{
					if (item.Key == key)
					{
						return item;
					}
				}
				return null;
			}
		}
	}
}
