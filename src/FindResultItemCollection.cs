using System;
using System.Collections.Generic;
using BrariVan.Business.Administration;
using BrariVan.Utility.Common;
using DevExpress.XtraTreeList.Nodes;
using System.Text.RegularExpressions;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// Represents an item found from the Find function.
	/// </summary>
	class FindResultItem : IComparable<FindResultItem>
	{
		public StringList ItemPath { get; private set; }
		public string PathString { get; set; }
		public string this[int index]
		{
			get
			{
				// An index out of range gives null instead of throwing.
				if (index < 0 || index >= ItemPath.Count)
				{
					return null;
				}
				return ItemPath[index];
			}
		}
		public TreeListNode Node { get; set; }
		public FindResultItem(string pathString)
		{
			PathString = pathString;
			ItemPath = SplitPath(pathString);
		}
		static StringList SplitPath(string pathString)
		{
			StringList itemPath = new StringList();
			// Escaped backslashes are parked as form feeds so that a real separator after one, as
			// in "x\\,y", is not taken for an escaped comma.
			pathString = pathString.Replace(@"\\", "\f");
			// Splits only on commas without a leading backslash, so escaped commas stay inside
			// their part.
			string[] subpaths = Regex.Split(pathString, @"(?<!\\),");
			string restoredSubpath;
			string[] keyValuePair;
			foreach (string subpath in subpaths)
			{
				restoredSubpath = subpath.Replace("\f", @"\\");
				keyValuePair = restoredSubpath.Split(new char[] { '=' }, 2);
				// Keeps the text after the first '=' only, or the whole part if it has none.
				// Inserting at the front reverses the order, so "CN=b,OU=a" gives ["a", "b"].
				itemPath.Insert(0, keyValuePair[keyValuePair.Length - 1]);
			}
			return itemPath;
		}

		public int CompareTo(FindResultItem other)
		{
			FindResultItemComparer comparer = new FindResultItemComparer();
			return comparer.Compare(this, other);
		}
	}
	/// <summary>
	/// Collection of FindResultItem objects.
	/// </summary>
	class FindResultItemCollection : List<FindResultItem>
	{
		int _currentItemIndex;

		public int CurrentItemIndex
		{
			get
			{
				return _currentItemIndex;
			}
			set
			{
				_currentItemIndex = value;
			}
		}
		public FindResultItemCollection()
		{
			CurrentItemIndex = 0;
		}
		public bool HasNext
		{
			get
			{
				// This turns false once Next has returned the last item.
				return (Count >= 1 && CurrentItemIndex < Count);
			}
		}
		public void Reset()
		{
			CurrentItemIndex = 0;
		}
		public FindResultItem Next()
		{
			if (Count < 1)
			{
				return null;
			}
			if (CurrentItemIndex >= Count || CurrentItemIndex < 0)
			{
				CurrentItemIndex = 0;
			}
			// The index is left one past the item returned, and it wraps to 0 on the next call
			// after the last item.
			return this[CurrentItemIndex++];
		}
		public FindResultItem Previous()
		{
			if (Count < 1)
			{
				return null;
			}
			CurrentItemIndex -= 2;
			if (CurrentItemIndex < 0 || CurrentItemIndex >= Count)
			{
				CurrentItemIndex = Count - 1;
			}
			// The index is left one past the item returned, as Next leaves it, and wraps to the last item before the first.
			return this[CurrentItemIndex++];
		}
		public void Sort()
		{
			Sort(new FindResultItemComparer());
		}
	}
	/// <summary>
	/// Comparer for FindResultItemCollection to sort its element (FindResultItem)
	/// in a right sequence.
	/// </summary>
	class FindResultItemComparer : IComparer<FindResultItem>
	{
		#region IComparer<FindResultItem> Members
		/// <summary>
		/// Comparer implementation.
		/// </summary>
		public int Compare(FindResultItem x, FindResultItem y)
		{
			if (x == null && y == null)
			{
				return 0;
			}
			// Null items sort before all others.
			if (x == null)
			{
				return -1;
			}
			if (y == null)
			{
				return 1;
			}

			/*try to compare the item content of the path*/
			int compareUntil = Math.Min(x.ItemPath.Count, y.ItemPath.Count);
			for (int i = 0; i < compareUntil; i++)
			{
				int result = String.Compare(x[i], y[i]);
				if (result != 0)
				{
					return result;
				}
			}
			// When one path is a prefix of the other, the shorter one comes first.
			return x.ItemPath.Count.CompareTo(y.ItemPath.Count);
		}
		#endregion
	}
}
