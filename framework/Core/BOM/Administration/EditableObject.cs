namespace BrariVan.Core.BOM.Administration
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Reflection;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// The base of the business objects that are edited in dialogs and saved (technicians, users, locations, ...):
	/// an edit begun with <see cref="BeginEdit"/> can be undone with <see cref="CancelEdit"/>.
	/// </summary>
	public abstract class EditableObject : IBOMObject, IEditableObject
	{
		[NonSerialized]
		private EditableObject _backup;

		/// <summary>The object's id; 0 until it is first saved.</summary>
		public int Id { get; set; }

		/// <summary>True while the object has not been saved.</summary>
		[NotStored]
		public bool IsNew
		{
			get { return Id == 0; }
		}

		#region IEditableObject

		/// <summary>Remembers the object's state, so that <see cref="CancelEdit"/> can restore it.</summary>
		public void BeginEdit()
		{
			if (_backup == null)
				_backup = (EditableObject)Copy(this);
		}

		/// <summary>Restores the state the object had at <see cref="BeginEdit"/>.</summary>
		public void CancelEdit()
		{
			if (_backup == null)
				return;
			for (Type type = GetType(); type != typeof(object); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (field.Name != "_backup")
						field.SetValue(this, field.GetValue(_backup));
			_backup = null;
		}

		/// <summary>Keeps the changes made since <see cref="BeginEdit"/>.</summary>
		public void EndEdit()
		{
			_backup = null;
		}

		/// <summary>A copy of <paramref name="obj"/> whose contained parts (contacts, settings, lists) are copies too; other business objects are shared.</summary>
		private static object Copy(object obj)
		{
			object copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, null);
			for (Type type = obj.GetType(); type != typeof(object); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(obj);
					if (value == null || value is IBOMObject || value is Delegate || field.Name == "_backup" || value.GetType().Namespace == null)
						continue;
					if (value is IList && !value.GetType().IsArray && value.GetType().GetConstructor(Type.EmptyTypes) != null)
					{
						IList list = (IList)Activator.CreateInstance(value.GetType());
						foreach (object item in (IList)value)
							list.Add(item);
						field.SetValue(copy, list);
					}
					else if (value.GetType().IsClass && value.GetType().Namespace.StartsWith("BrariVan", StringComparison.Ordinal))
						field.SetValue(copy, Copy(value));
				}
			return copy;
		}

		#endregion

		/// <summary>Saved objects are equal when they are of one type and have the same id.</summary>
		public override bool Equals(object obj)
		{
			EditableObject other = obj as EditableObject;
			return ReferenceEquals(this, obj) || (other != null && Id != 0 && other.Id == Id && other.GetType() == GetType());
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return Id;
		}
	}
}
