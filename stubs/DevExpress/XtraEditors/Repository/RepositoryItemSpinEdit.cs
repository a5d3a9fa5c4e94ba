// Stands in for DevExpress XtraEditors (RepositoryItemSpinEdit).
namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Settings of a number editor with spin buttons.</summary>
	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		private decimal _minValue;
		private decimal _maxValue = 100;

		/// <summary>Smallest value.</summary>
		public decimal MinValue { get { return _minValue; } set { _minValue = value; OnPropertiesChanged(); } }

		/// <summary>Largest value.</summary>
		public decimal MaxValue { get { return _maxValue; } set { _maxValue = value; OnPropertiesChanged(); } }

		/// <summary>Step of the spin buttons.</summary>
		public decimal Increment { get; set; } = 1;

		/// <summary>Whether fractions may be entered.</summary>
		public bool IsFloatValue { get; set; } = true;
	}
}
