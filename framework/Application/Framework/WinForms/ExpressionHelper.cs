namespace BrariVan.Application.Framework.WinForms
{
	using System;

	/// <summary>The operators of grid filters. Not Like has the filter syntax of Like and differs by its text.</summary>
	public static class ExpressionHelper
	{
		/// <summary>" AND ".</summary>
		public static readonly ExpressionOperator And = new ExpressionOperator(" AND ", "And");
		/// <summary>" OR ".</summary>
		public static readonly ExpressionOperator Or = new ExpressionOperator(" OR ", "Or");
		/// <summary>"Like".</summary>
		public static readonly ExpressionOperator Like = new ExpressionOperator("Like", "Like");
		/// <summary>"Not Like" (filter syntax "Like").</summary>
		public static readonly ExpressionOperator NotLike = new ExpressionOperator("Like", "Not Like");

		private static readonly ExpressionOperator[] Comparisons =
		{
			new ExpressionOperator("=", "Equals"),
			new ExpressionOperator("<>", "Does not equal"),
			new ExpressionOperator(">=", "Is greater than or equal to"),
			new ExpressionOperator("<=", "Is less than or equal to"),
			new ExpressionOperator(">", "Is greater than"),
			new ExpressionOperator("<", "Is less than"),
			new ExpressionOperator("Is Not Null", "Is not blank"),
			new ExpressionOperator("Is Null", "Is blank")
		};

		/// <summary>The operator written <paramref name="text"/> in a filter ("=", "!=", "Like", "Not Like", "Is Null", …), or null.</summary>
		public static ExpressionOperator Find(string text)
		{
			string value = (text ?? string.Empty).Trim();
			if (value == "!=")
				value = "<>";
			if (string.Equals(value, "Not Like", StringComparison.OrdinalIgnoreCase))
				return NotLike;
			if (string.Equals(value, "Like", StringComparison.OrdinalIgnoreCase))
				return Like;
			foreach (ExpressionOperator op in Comparisons)
			{
				if (string.Equals(op.Value, value, StringComparison.OrdinalIgnoreCase))
					return op;
			}
			return null;
		}
	}
}
