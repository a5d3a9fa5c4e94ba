namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>One condition of a grid filter on a field: the operator, the value, and how it joins the previous condition.</summary>
	public class Expression
	{
		/// <summary>Creates the condition.</summary>
		public Expression(ExpressionOperator op, string value, ExpressionOperator join)
		{
			Operator = op;
			Value = value;
			Join = join;
		}

		/// <summary>The comparison.</summary>
		public ExpressionOperator Operator { get; private set; }

		/// <summary>The value compared with (text); empty for Is Null / Is Not Null.</summary>
		public string Value { get; private set; }

		/// <summary>How the condition joins the previous one (<see cref="ExpressionHelper.And"/> or <see cref="ExpressionHelper.Or"/>); null for the first.</summary>
		public ExpressionOperator Join { get; private set; }
	}
}
