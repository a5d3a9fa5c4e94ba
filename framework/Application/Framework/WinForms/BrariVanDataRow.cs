namespace BrariVan.Application.Framework.WinForms
{
	using System.Data;

	/// <summary>A row of the table a <see cref="BrariVanGrid"/> shows.</summary>
	public class BrariVanDataRow : DataRow
	{
		/// <summary>Creates the row (through <see cref="BrariVanDataTable"/>).</summary>
		protected internal BrariVanDataRow(DataRowBuilder builder)
			: base(builder)
		{
		}
	}
}
