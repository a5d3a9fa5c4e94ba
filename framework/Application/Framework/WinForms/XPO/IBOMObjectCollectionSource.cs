namespace BrariVan.Application.Framework.WinForms.XPO
{
	/// <summary>A server-mode source whose rows stand for business objects: converts between a row key and its business object.</summary>
	public interface IBOMObjectCollectionSource
	{
		/// <summary>The business object with <paramref name="objectId"/>, or null.</summary>
		object GetBOMObject(int objectId);

		/// <summary>The id of <paramref name="bomObject"/> among the rows, or 0.</summary>
		int GetBOMObjectId(object bomObject);

		/// <summary>The text that stands for <paramref name="bomObject"/>, or null.</summary>
		string GetBOMObjectStringValue(object bomObject);
	}
}
