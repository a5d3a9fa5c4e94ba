// Stands in for DevExpress XtraEditors (RepositoryItemDateEdit).
namespace DevExpress.XtraEditors.Repository
{
	using System;

	/// <summary>Settings of a date editor.</summary>
	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		/// <summary>Earliest date.</summary>
		public DateTime MinValue { get; set; } = DateTime.MinValue;

		/// <summary>Latest date.</summary>
		public DateTime MaxValue { get; set; } = DateTime.MaxValue;
	}
}
