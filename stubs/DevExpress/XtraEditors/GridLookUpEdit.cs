// Stands in for DevExpress XtraEditors (GridLookUpEdit).
namespace DevExpress.XtraEditors
{
	using System.Collections.Generic;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Repository;

	/// <summary>A look-up editor whose drop-down is a grid view: each row is listed by the view's visible columns.</summary>
	public class GridLookUpEdit : LookUpEditBase
	{
		/// <summary>The settings.</summary>
		public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemGridLookUpEdit();
		}

		/// <inheritdoc/>
		protected override string GetRowText(object row)
		{
			List<string> parts = new List<string>();
			foreach (GridColumn column in Properties.View.VisibleColumns)
			{
				string text = column.DisplayFormat.GetDisplayText(Properties.GetFieldValue(row, column.FieldName));
				if (text.Length > 0)
					parts.Add(text);
			}
			return parts.Count == 0 ? base.GetRowText(row) : string.Join(" | ", parts.ToArray());
		}
	}
}
