/*
 * Maps a business object type to a store record by reflection. Each public property is sorted once
 * into one of five groups: simple fields, references to other entities, lists of ids, components
 * kept in the owner's record under a dotted prefix, and lists read back from other records. Write
 * flattens an object into a Record: enums become ints, references become "NameId" and lists become
 * comma-joined ids. Read reverses this, resolving ids through DBSession.Get and filling
 * referenced-by lists through DBSession.Find. References and components are mapped by the runtime
 * type of their value, so a subclass uses its own properties.
 */
namespace BrariVan.Core.DataAccess
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Reflection;
	using BrariVan.Core.BOM;
	using Stubs.Database;

	/// <summary>
	/// Maps a business object type to records of the store by reflection (see the comment at the top of DBSession.cs).
	/// </summary>
	internal sealed class EntityMap
	{
		#region Fields

		/// <summary>
		/// A shared cache of maps, one per type, filled by Of under its lock and never emptied.
		/// </summary>
		private static readonly Dictionary<Type, EntityMap> _maps = new Dictionary<Type, EntityMap>();
		private readonly PropertyInfo _id;
		private readonly List<PropertyInfo> _simple = new List<PropertyInfo>();
		private readonly List<PropertyInfo> _references = new List<PropertyInfo>();
		private readonly List<PropertyInfo> _lists = new List<PropertyInfo>();
		private readonly List<PropertyInfo> _components = new List<PropertyInfo>();
		private readonly List<PropertyInfo> _referencedBy = new List<PropertyInfo>();

		#endregion

		private EntityMap(Type type)
		{
			Type = type;
			_id = type.GetProperty("Id", BindingFlags.Public | BindingFlags.Instance);
			StoredInAttribute storedIn = (StoredInAttribute)Attribute.GetCustomAttribute(type, typeof(StoredInAttribute), true);
			Table = storedIn != null ? storedIn.Name : DefaultTable(type.Name);
			IsCached = typeof(InfoObject).IsAssignableFrom(type);
			foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				// Id is handled on its own through _id, and indexers can't be read without
				// arguments, so both are skipped. The else-if chain below puts each property into
				// the first group it matches.
				if (p.Name == "Id" || !p.CanRead || p.GetIndexParameters().Length > 0 || p.IsDefined(typeof(NotStoredAttribute), true))
					continue;
				// ReferencedBy is tested before the list group, so a list marked with it is never
				// written as ids. A reference needs some setter because Read assigns it; an entity
				// property without one matches no later group and is not stored.
				if (p.IsDefined(typeof(ReferencedByAttribute), true) && IsEntity(ListElement(p.PropertyType)))
					_referencedBy.Add(p);
				else if (IsSimple(p.PropertyType))
					_simple.Add(p);
				else if (IsEntity(p.PropertyType) && p.GetSetMethod(true) != null)
					_references.Add(p);
				else if (ListElement(p.PropertyType) != null)
					_lists.Add(p);
				else if (IsComponent(p.PropertyType))
					_components.Add(p);
			}
		}

		#region Properties

		/// <summary>The mapped type.</summary>
		public Type Type { get; private set; }

		/// <summary>The store table holding the type's records.</summary>
		public string Table { get; private set; }

		/// <summary>True for info objects, which are kept in the provider cache.</summary>
		public bool IsCached { get; private set; }

		#endregion

		/// <summary>The map of <paramref name="type"/>.</summary>
		public static EntityMap Of(Type type)
		{
			// Building the map inside the lock means concurrent first calls for a type build it
			// only once.
			lock (_maps)
			{
				EntityMap map;
				if (!_maps.TryGetValue(type, out map))
					_maps.Add(type, map = new EntityMap(type));
				return map;
			}
		}

		/// <summary>The table of a class name: without a trailing "XPO" and then "Info".</summary>
		public static string DefaultTable(string name)
		{
			// "UserInfoXPO" becomes "UserInfo" and then "User". A bare "Info" stays as it is
			// because of the length test.
			if (name.EndsWith("XPO", StringComparison.Ordinal))
				name = name.Substring(0, name.Length - 3);
			if (name.EndsWith("Info", StringComparison.Ordinal) && name.Length > 4)
				name = name.Substring(0, name.Length - 4);
			return name;
		}

		#region Instances

		public object Create()
		{
			// Passing true lets a type with a non-public parameterless constructor be created.
			return Activator.CreateInstance(Type, true);
		}

		public int GetId(object obj)
		{
			if (_id == null || _id.PropertyType != typeof(int))
				throw new ArgumentException(Type.Name + " has no int Id property and can't be stored.");
			return (int)_id.GetValue(obj, null);
		}

		public void SetId(object obj, int id)
		{
			MethodInfo setter = _id.GetSetMethod(true);
			if (setter == null)
				throw new InvalidOperationException(Type.Name + ".Id can't be set.");
			setter.Invoke(obj, new object[] { id });
		}

		/// <summary>The business objects <paramref name="obj"/> refers to, directly or in lists.</summary>
		public IEnumerable<object> GetReferences(object obj)
		{
			foreach (PropertyInfo p in _references)
			{
				object value = p.GetValue(obj, null);
				if (value != null)
					yield return value;
			}
			foreach (PropertyInfo p in _lists)
			{
				IList list = p.GetValue(obj, null) as IList;
				if (list != null && IsEntity(ListElement(p.PropertyType)))
					foreach (object item in list.Cast<object>().Where(i => i != null).ToList())
						yield return item;
			}
		}

		#endregion

		#region Read, write

		/// <summary>Copies the stored properties of <paramref name="obj"/> into <paramref name="record"/>.</summary>
		public void Write(object obj, Record record, string prefix = "")
		{
			foreach (PropertyInfo p in _simple)
			{
				object value = p.GetValue(obj, null);
				if (value == null)
					record.Remove(prefix + Field(p));
				else
					record[prefix + Field(p)] = value is Enum ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : value;
			}
			foreach (PropertyInfo p in _references)
			{
				object value = p.GetValue(obj, null);
				// A null reference or an unsaved one (id 0 or less) removes the "NameId" field. It
				// is kept when a simple property of that name exists, so the value written in the
				// loop above is not erased; for example, a Department reference next to an int
				// DepartmentId property.
				int id = value == null ? 0 : Of(value.GetType()).GetId(value);
				if (id > 0)
					record[prefix + p.Name + "Id"] = id;
				else if (!_simple.Any(s => string.Equals(s.Name, p.Name + "Id", StringComparison.OrdinalIgnoreCase)))
					record.Remove(prefix + p.Name + "Id");
			}
			// A null component writes nothing, so any fields already in the record under its
			// prefix are left as they were.
			foreach (PropertyInfo p in _components)
			{
				object value = p.GetValue(obj, null);
				if (value != null)
					Of(value.GetType()).Write(value, record, prefix + p.Name + ".");
			}
			foreach (PropertyInfo p in _lists)
			{
				IList list = p.GetValue(obj, null) as IList;
				if (list == null)
				{
					record.Remove(prefix + p.Name);
					continue;
				}
				bool entities = IsEntity(ListElement(p.PropertyType));
				// Null items are skipped. A list of entities with ids 3 and 7 is written as "3,7".
				record[prefix + p.Name] = string.Join(",", list.Cast<object>().Where(i => i != null)
					.Select(i => (entities ? Of(i.GetType()).GetId(i) : Convert.ToInt32(i, CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture)));
			}
		}

		/// <summary>Sets the properties of <paramref name="obj"/> from <paramref name="record"/>; references are read through <paramref name="session"/>.</summary>
		public void Read(Record record, object obj, DBSession session, string prefix = "")
		{
			foreach (PropertyInfo p in _simple)
			{
				object value;
				MethodInfo setter = p.GetSetMethod(true);
				// A field missing from the record leaves the property's current value in place.
				if (setter != null && record.TryGetValue(prefix + Field(p), out value))
					setter.Invoke(obj, new[] { ConvertTo(value, p.PropertyType) });
			}
			foreach (PropertyInfo p in _references)
			{
				object id;
				// Only a boxed int id is read; any other value leaves the reference as it was.
				if (record.TryGetValue(prefix + p.Name + "Id", out id) && id is int)
					p.GetSetMethod(true).Invoke(obj, new[] { session.Get(p.PropertyType, (int)id) });
			}
			foreach (PropertyInfo p in _components)
			{
				object value = p.GetValue(obj, null);
				MethodInfo setter = p.GetSetMethod(true);
				// A missing component is created only when it has a setter, its type is concrete
				// and the record holds at least one key under its prefix. An existing instance is
				// filled in place.
				if (value == null && setter != null && !p.PropertyType.IsAbstract && record.Keys.Any(k => k.StartsWith(prefix + p.Name + ".", StringComparison.OrdinalIgnoreCase)))
					setter.Invoke(obj, new[] { value = Activator.CreateInstance(p.PropertyType, true) });
				if (value != null)
					Of(value.GetType()).Read(record, value, session, prefix + p.Name + ".");
			}
			foreach (PropertyInfo p in _referencedBy)
			{
				IList list = p.GetValue(obj, null) as IList;
				if (list == null)
					continue;
				Type element = ListElement(p.PropertyType);
				string field = ((ReferencedByAttribute)Attribute.GetCustomAttribute(p, typeof(ReferencedByAttribute), true)).Field;
				// The list is emptied and refilled from the element records whose field equals
				// this record's Id. When the list itself is null, nothing is read.
				list.Clear();
				foreach (int id in session.Find(element, r => r.GetValue<int>(field) == record.Id))
					list.Add(session.Get(element, id));
			}
			foreach (PropertyInfo p in _lists)
			{
				// If the field is absent, the list is left untouched. If it is present, the list
				// is created when its type allows and then replaced.
				string ids = record.GetValue<string>(prefix + p.Name);
				if (ids == null)
					continue;
				IList list = p.GetValue(obj, null) as IList;
				if (list == null)
				{
					MethodInfo setter = p.GetSetMethod(true);
					if (setter == null || p.PropertyType.IsInterface || p.PropertyType.IsAbstract)
						continue;
					setter.Invoke(obj, new[] { list = (IList)Activator.CreateInstance(p.PropertyType, true) });
				}
				list.Clear();
				Type element = ListElement(p.PropertyType);
				// "3,,7" yields 3 and 7 because empty parts are dropped. A part that is not a
				// number makes int.Parse throw, and entities that Get returns as null are skipped.
				foreach (string part in ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int id = int.Parse(part, CultureInfo.InvariantCulture);
					object item = IsEntity(element) ? session.Get(element, id) : (object)id;
					if (item != null)
						list.Add(item);
				}
			}
		}

		private static string Field(PropertyInfo p)
		{
			// Field names are only used for simple properties, so StoredIn renames only those.
			StoredInAttribute storedIn = (StoredInAttribute)Attribute.GetCustomAttribute(p, typeof(StoredInAttribute), true);
			return storedIn != null ? storedIn.Name : p.Name;
		}

		private static object ConvertTo(object value, Type type)
		{
			// A nullable type is converted to its underlying type. An int becomes an enum through
			// Enum.ToObject, and any other value goes through Convert.ChangeType, which throws
			// when no conversion exists.
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			if (value == null || t.IsInstanceOfType(value))
				return value;
			if (t.IsEnum)
				return Enum.ToObject(t, value);
			return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
		}

		#endregion

		#region Type tests

		/// <summary>True for types stored as one field.</summary>
		public static bool IsSimple(Type type)
		{
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
				|| t == typeof(Guid) || t == typeof(TimeSpan) || t == typeof(byte[]);
		}

		/// <summary>True for business object classes (an int Id property).</summary>
		public static bool IsEntity(Type type)
		{
			// Strings and collections are excluded even if they had an Id property; the Id must be
			// an int.
			if (type == null || !type.IsClass || type == typeof(string) || typeof(IEnumerable).IsAssignableFrom(type))
				return false;
			PropertyInfo id = type.GetProperty("Id", BindingFlags.Public | BindingFlags.Instance);
			return id != null && id.PropertyType == typeof(int);
		}

		/// <summary>True for a BrariVan class kept inside its owner's record (a contact, the self-service settings, ...).</summary>
		private static bool IsComponent(Type type)
		{
			// A component is any BrariVan class that is not a collection, an entity or a delegate.
			return type.IsClass && type.Namespace != null && type.Namespace.StartsWith("BrariVan", StringComparison.Ordinal)
				&& !typeof(IEnumerable).IsAssignableFrom(type) && !IsEntity(type) && !typeof(Delegate).IsAssignableFrom(type);
		}

		/// <summary>The element type of a list of business objects or ints, else null.</summary>
		private static Type ListElement(Type type)
		{
			if (type.IsArray || !typeof(IList).IsAssignableFrom(type))
				return null;
			// The element type comes from IList<T> on the type itself or one of its interfaces.
			// Failing that, it comes from an int-indexed Item property. Only int or entity
			// elements count, so a list of strings matches no group.
			Type list = type.GetInterfaces().Concat(new[] { type }).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
			Type element = list != null ? list.GetGenericArguments()[0] : null;
			if (element == null)
			{
				PropertyInfo item = type.GetProperties().FirstOrDefault(p => p.Name == "Item" && p.GetIndexParameters().Length == 1 && p.GetIndexParameters()[0].ParameterType == typeof(int));
				element = item != null ? item.PropertyType : null;
			}
			return element == typeof(int) || IsEntity(element) ? element : null;
		}

		#endregion
	}
}
