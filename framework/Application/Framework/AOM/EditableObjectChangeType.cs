namespace BrariVan.Application.Framework.AOM
{
	/// <summary>
	/// What happens or happened to an editable object. The names of one kind of change share a
	/// value, so an editor opened with <see cref="Created"/> sees <see cref="Create"/>.
	/// </summary>
	public enum EditableObjectChangeType
	{
		/// <summary>A new object is (or was) created.</summary>
		New = 0,
		/// <summary>Same as <see cref="New"/>.</summary>
		Create = New,
		/// <summary>Same as <see cref="New"/>.</summary>
		Add = New,
		/// <summary>Same as <see cref="New"/>.</summary>
		Created = New,
		/// <summary>An existing object is (or was) changed.</summary>
		Update = 1,
		/// <summary>Same as <see cref="Update"/>.</summary>
		Edit = Update,
		/// <summary>Same as <see cref="Update"/>.</summary>
		Modify = Update,
		/// <summary>Same as <see cref="Update"/>.</summary>
		Modified = Update,
		/// <summary>An existing object is being saved.</summary>
		Updating = 2,
		/// <summary>An object is (or was) deleted.</summary>
		Delete = 3,
		/// <summary>Same as <see cref="Delete"/>.</summary>
		Deleted = Delete,
		/// <summary>Same as <see cref="Delete"/>.</summary>
		Removed = Delete,
		/// <summary>A copy of an object is created.</summary>
		Clone = 4,
		/// <summary>An object is selected.</summary>
		Select = 5
	}
}
