// Stands in for DevExpress XtraCharts (ChartLocalizer).
namespace DevExpress.XtraCharts.Localization
{
	using DevExpress.Utils.Localization;

	/// <summary>The chart's texts; <see cref="Active"/> is the localizer in use.</summary>
	public class ChartLocalizer : XtraLocalizer<ChartStringId>
	{
		private static ChartLocalizer _active;

		/// <summary>The localizer in use (English by default).</summary>
		public static ChartLocalizer Active
		{
			get { return _active ?? (_active = new ChartLocalizer()); }
			set { _active = value; }
		}

		/// <inheritdoc/>
		protected override void PopulateStringTable()
		{
			AddString(ChartStringId.PieIncorrectValue, "Pie series can't contain negative or zero values only");
			AddString(ChartStringId.NoData, "No data to display");
		}
	}
}
