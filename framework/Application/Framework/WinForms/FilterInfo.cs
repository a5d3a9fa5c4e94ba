namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections.Generic;

	/// <summary>The filter of a <see cref="BrariVanGrid"/> on one field: its conditions.</summary>
	public class FilterInfo
	{
		private readonly List<Expression> _expressions = new List<Expression>();

		/// <summary>Creates the filter of <paramref name="fieldName"/>, whose values are of <paramref name="columnType"/>.</summary>
		public FilterInfo(string fieldName, Type columnType)
		{
			FieldName = fieldName;
			ColumnType = columnType;
		}

		/// <summary>The filtered field.</summary>
		public string FieldName { get; private set; }

		/// <summary>The type of the field's values.</summary>
		public Type ColumnType { get; private set; }

		/// <summary>The conditions, in order.</summary>
		public List<Expression> Expressions
		{
			get { return _expressions; }
		}
	}
}
