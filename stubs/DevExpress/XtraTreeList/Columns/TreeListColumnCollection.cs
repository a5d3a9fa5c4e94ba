// Stands in for DevExpress XtraTreeList (TreeListColumnCollection).
namespace DevExpress.XtraTreeList.Columns
{
	using System.Collections.ObjectModel;

	/// <summary>The columns of a tree list.</summary>
	public class TreeListColumnCollection : Collection<TreeListColumn>
	{
		private readonly TreeList _treeList;

		/// <summary>Columns of <paramref name="treeList"/>.</summary>
		public TreeListColumnCollection(TreeList treeList)
		{
			_treeList = treeList;
		}

		/// <summary>The column of <paramref name="fieldName"/> (or named so), or null.</summary>
		public TreeListColumn this[string fieldName]
		{
			get
			{
				foreach (TreeListColumn column in this)
					if (column.FieldName == fieldName || column.Name == fieldName)
						return column;
				return null;
			}
		}

		/// <summary>Adds columns.</summary>
		public void AddRange(TreeListColumn[] columns)
		{
			foreach (TreeListColumn column in columns)
				Add(column);
		}

		/// <summary>Adds a visible column for <paramref name="fieldName"/>.</summary>
		public TreeListColumn AddField(string fieldName)
		{
			TreeListColumn column = new TreeListColumn();
			column.FieldName = fieldName;
			column.Caption = fieldName;
			Add(column);
			column.VisibleIndex = Count - 1;
			return column;
		}

		/// <inheritdoc/>
		protected override void InsertItem(int index, TreeListColumn item)
		{
			base.InsertItem(index, item);
			item.TreeList = _treeList;
		}
	}
}
