namespace BrariVan.Business.Reporting
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;

	/// <summary>
	/// A condition on a column of a report's records.
	/// </summary>
	public class ReportFilterField : ReportField
	{
		#region FilterOperator

		/// <summary>
		/// Comparison and join operators.
		/// </summary>
		public enum FilterOperator
		{
			/// <summary>No operator.</summary>
			None,
			/// <summary>Both conditions.</summary>
			And,
			/// <summary>Either condition.</summary>
			Or,
			/// <summary>Same as <see cref="Or"/>.</summary>
			OR = Or,
			/// <summary>Equal.</summary>
			Equals,
			/// <summary>Same as <see cref="Equals"/>.</summary>
			EqualsTo = Equals,
			/// <summary>Not equal.</summary>
			NotEquals,
			/// <summary>Greater.</summary>
			GreaterThan,
			/// <summary>Greater or equal.</summary>
			GreaterThanOrEqualTo,
			/// <summary>Less.</summary>
			LessThan,
			/// <summary>Less or equal.</summary>
			LessThanOrEqualTo,
			/// <summary>Matches a pattern (% and * are wildcards).</summary>
			Like,
			/// <summary>Does not match a pattern.</summary>
			NotLike,
			/// <summary>Has no value.</summary>
			IsNull,
			/// <summary>Has a value.</summary>
			IsNotNull
		}

		#endregion

		#region C'tors

		/// <summary>Creates a condition joined to the next one with And.</summary>
		public ReportFilterField(string columnName, Type columnType, FilterOperator filterOperator, string value)
			: this(columnName, columnType, filterOperator, value, FilterOperator.And)
		{
		}

		/// <summary>Creates a condition joined to the next one with <paramref name="join"/>.</summary>
		public ReportFilterField(string columnName, Type columnType, FilterOperator filterOperator, string value, FilterOperator join)
			: base(columnName)
		{
			ColumnType = columnType ?? typeof(string);
			Operator = filterOperator;
			Value = value;
			Join = join == FilterOperator.Or ? FilterOperator.Or : FilterOperator.And;
		}

		#endregion

		#region Properties

		/// <summary>The column the condition is on.</summary>
		public string ColumnName { get { return Name; } }

		/// <summary>The column's type.</summary>
		public Type ColumnType { get; private set; }

		/// <summary>The comparison.</summary>
		public FilterOperator Operator { get; private set; }

		/// <summary>The value compared with (as text).</summary>
		public string Value { get; private set; }

		/// <summary>How the condition joins the next one of its list (And or Or).</summary>
		public FilterOperator Join { get; private set; }

		#endregion

		#region Formula

		/// <summary>
		/// The condition in <see cref="System.Data.DataColumn.Expression"/> syntax, e.g. <c>[UserId] = 5</c>.
		/// </summary>
		public override string ToString()
		{
			string column = "[" + ColumnName + "]";
			switch (Operator)
			{
				case FilterOperator.IsNull: return column + " IS NULL";
				case FilterOperator.IsNotNull: return column + " IS NOT NULL";
				case FilterOperator.Like: return column + " LIKE " + Quote(Value.Replace('*', '%'));
				case FilterOperator.NotLike: return "NOT (" + column + " LIKE " + Quote(Value.Replace('*', '%')) + ")";
			}
			string comparison;
			switch (Operator)
			{
				case FilterOperator.NotEquals: comparison = " <> "; break;
				case FilterOperator.GreaterThan: comparison = " > "; break;
				case FilterOperator.GreaterThanOrEqualTo: comparison = " >= "; break;
				case FilterOperator.LessThan: comparison = " < "; break;
				case FilterOperator.LessThanOrEqualTo: comparison = " <= "; break;
				default: comparison = " = "; break;
			}
			return column + comparison + Literal();
		}

		/// <summary>
		/// Joins the filters: the conditions of each list by their join operators, the lists with And.
		/// Empty lists are left out; no conditions give "".
		/// </summary>
		public static string ToFormula(IEnumerable<IList<ReportFilterField>> filters)
		{
			StringBuilder formula = new StringBuilder();
			foreach (IList<ReportFilterField> list in filters)
			{
				if (list == null || list.Count == 0)
					continue;
				if (formula.Length > 0)
					formula.Append(" AND ");
				formula.Append('(');
				for (int i = 0; i < list.Count; i++)
				{
					if (i > 0)
						formula.Append(list[i - 1].Join == FilterOperator.Or ? " OR " : " AND ");
					formula.Append('(').Append(list[i]).Append(')');
				}
				formula.Append(')');
			}
			return formula.ToString();
		}

		private string Literal()
		{
			TypeCode code = Type.GetTypeCode(Nullable.GetUnderlyingType(ColumnType) ?? ColumnType);
			double number;
			if (code >= TypeCode.SByte && code <= TypeCode.Decimal
				&& double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				return number.ToString("R", CultureInfo.InvariantCulture);
			if (code == TypeCode.Boolean)
				return string.Equals(Value, bool.TrueString, StringComparison.OrdinalIgnoreCase) || Value == "1" ? "true" : "false";
			DateTime date;
			if (code == TypeCode.DateTime && DateTime.TryParse(Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				return "#" + date.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
			return Quote(Value);
		}

		private static string Quote(string value)
		{
			return "'" + (value ?? "").Replace("'", "''") + "'";
		}

		#endregion
	}
}
