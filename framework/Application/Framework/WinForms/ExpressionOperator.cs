namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>An operator of a grid filter: its filter syntax (<see cref="Value"/>, e.g. "&lt;&gt;" or " AND ") and its text.</summary>
	public class ExpressionOperator
	{
		/// <summary>Creates the operator.</summary>
		public ExpressionOperator(string value, string displayText)
		{
			Value = value;
			DisplayText = displayText;
		}

		/// <summary>The operator in filter syntax.</summary>
		public string Value { get; private set; }

		/// <summary>The text shown for the operator.</summary>
		public string DisplayText { get; private set; }
	}
}
