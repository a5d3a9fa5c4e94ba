namespace BrariVan.Core.BOM
{
	/// <summary>
	/// The read-only list form of a business object (e.g. UserInfo for User): read from the same table as the
	/// object, and kept in the data provider's cache until that record is written.
	/// </summary>
	public abstract class InfoObject : IBOMObject
	{
		/// <summary>The id of the object described.</summary>
		public int Id { get; set; }

		/// <summary>Info objects are equal when they are of one type and have the same id (0: only the same instance).</summary>
		public override bool Equals(object obj)
		{
			InfoObject other = obj as InfoObject;
			return ReferenceEquals(this, obj) || (other != null && Id != 0 && other.Id == Id && other.GetType() == GetType());
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return Id;
		}
	}
}
