namespace BrariVan
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using BrariVan.Core.BOM;

	/// <summary>
	/// A sortable bindable list of business objects. It lives in the root namespace because the add-in names it from
	/// files whose usings share no BrariVan namespace.
	/// </summary>
	public class BindingCollection<T> : BindingList<T>
	{
		#region Fields

		private bool _isSorted;
		private PropertyDescriptor _sortProperty;
		private ListSortDirection _sortDirection;

		#endregion

		/// <summary>Creates an empty collection.</summary>
		public BindingCollection() { }

		/// <summary>Creates a collection holding <paramref name="items"/>.</summary>
		public BindingCollection(IEnumerable<T> items)
		{
			AddRange(items);
		}

		/// <summary>Adds every item of <paramref name="items"/>.</summary>
		public void AddRange(IEnumerable<T> items)
		{
			foreach (T item in items)
				Add(item);
		}

		/// <summary>The item that stands for "none" in bound lists: a new empty object (id 0), or the default of T.</summary>
		public T GetNullRepresentation()
		{
			Type type = typeof(T);
			if (type.IsClass && type != typeof(string) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
				return (T)Activator.CreateInstance(type);
			return default(T);
		}

		/// <summary>Adds <paramref name="value"/> unless it (or an object with its id) is already in the list.</summary>
		public void EnsureValueIsInList(T value)
		{
			if (value == null)
				return;
			IBOMObject bom = value as IBOMObject;
			bool present = this.Any(i => Equals(i, value) || (bom != null && i is IBOMObject && ((IBOMObject)i).Id == bom.Id && i.GetType() == value.GetType()));
			if (!present)
				Add(value);
		}

		/// <summary>Sorts the list by the property <paramref name="propertyName"/> (ignored when T has no such property).</summary>
		public void ApplySort(string propertyName, ListSortDirection direction)
		{
			PropertyDescriptor property = string.IsNullOrEmpty(propertyName) ? null : TypeDescriptor.GetProperties(typeof(T))[propertyName];
			if (property != null)
				ApplySortCore(property, direction);
		}

		#region Sorting

		/// <summary>True: the list can be sorted by a property.</summary>
		public bool SupportsSorting
		{
			get { return SupportsSortingCore; }
		}

		/// <inheritdoc/>
		protected override bool SupportsSortingCore
		{
			get { return true; }
		}

		/// <inheritdoc/>
		protected override bool IsSortedCore
		{
			get { return _isSorted; }
		}

		/// <inheritdoc/>
		protected override PropertyDescriptor SortPropertyCore
		{
			get { return _sortProperty; }
		}

		/// <inheritdoc/>
		protected override ListSortDirection SortDirectionCore
		{
			get { return _sortDirection; }
		}

		/// <inheritdoc/>
		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			List<T> items = Items.ToList();
			Comparison<T> compare = (a, b) => Comparer<object>.Default.Compare(a == null ? null : prop.GetValue(a), b == null ? null : prop.GetValue(b));
			items.Sort(direction == ListSortDirection.Ascending ? compare : (a, b) => compare(b, a));
			Items.Clear();
			foreach (T item in items)
				Items.Add(item);
			_isSorted = true;
			_sortProperty = prop;
			_sortDirection = direction;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <inheritdoc/>
		protected override void RemoveSortCore()
		{
			_isSorted = false;
			_sortProperty = null;
		}

		#endregion
	}
}
