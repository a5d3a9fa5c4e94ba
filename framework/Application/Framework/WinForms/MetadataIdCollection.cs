namespace BrariVan.Application.Framework.WinForms
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	/// <summary>The metadata entries of a form, panel or container.</summary>
	public class MetadataIdCollection : Collection<MetadataLeaf>
	{
		/// <summary>The ids given through SetMetadataId, by component: an entry added later for such a component takes its id.</summary>
		internal readonly Dictionary<object, int> GivenIds = new Dictionary<object, int>();

		/// <summary>The entry of <paramref name="component"/>, or null.</summary>
		public MetadataLeaf Find(object component)
		{
			foreach (MetadataLeaf leaf in this)
			{
				if (leaf.ThisComponent == component)
					return leaf;
			}
			return null;
		}
	}
}
