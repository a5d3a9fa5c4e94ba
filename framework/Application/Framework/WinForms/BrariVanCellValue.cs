namespace BrariVan.Application.Framework.WinForms
{
	using System;

	/// <summary>The value of a grid cell, with its text.</summary>
	public class BrariVanCellValue
	{
		/// <summary>Wraps <paramref name="value"/>.</summary>
		public BrariVanCellValue(object value)
		{
			Value = value;
		}

		/// <summary>The value; null (or DBNull) when the cell is empty.</summary>
		public object Value { get; private set; }

		/// <summary>The value as text; empty for an empty cell.</summary>
		public string AsString
		{
			get { return Value == null || Value is DBNull ? string.Empty : Convert.ToString(Value); }
		}
	}
}
