// Stands in for Crystal Reports' CrystalDecisions.Shared.ParameterField (see ReportDocument.cs).
namespace CrystalDecisions.Shared
{
	/// <summary>
	/// A parameter a report file declares, with the value set for it.
	/// </summary>
	public class ParameterField
	{
		/// <summary>
		/// The parameter's name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The text asking for the value.
		/// </summary>
		public string PromptText { get; set; }

		/// <summary>
		/// The value set by <c>ReportDocument.SetParameterValue</c>; null while unset.
		/// </summary>
		public object CurrentValue { get; set; }
	}
}
