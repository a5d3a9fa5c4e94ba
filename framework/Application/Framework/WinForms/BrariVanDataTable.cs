namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Data;

	/// <summary>The table a <see cref="BrariVanGrid"/> shows; its rows are <see cref="BrariVanDataRow"/>s.</summary>
	public class BrariVanDataTable : DataTable
	{
		/// <inheritdoc/>
		protected override Type GetRowType()
		{
			return typeof(BrariVanDataRow);
		}

		/// <inheritdoc/>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new BrariVanDataRow(builder);
		}

		/// <inheritdoc/>
		protected override DataTable CreateInstance()
		{
			return new BrariVanDataTable();
		}
	}
}
