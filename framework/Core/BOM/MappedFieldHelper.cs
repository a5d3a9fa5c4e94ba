namespace BrariVan.Core.BOM
{
	using System;

	/// <summary>One user-defined field, bound to the property of its owner that holds its value.</summary>
	public class MappedFieldHelper
	{
		private readonly Func<string> _get;
		private readonly Action<string> _set;

		/// <summary>Creates a field that reads and writes its value through <paramref name="get"/> and <paramref name="set"/>.</summary>
		public MappedFieldHelper(string fieldName, Func<string> get, Action<string> set)
		{
			FieldName = fieldName;
			_get = get;
			_set = set;
		}

		/// <summary>The name of the field.</summary>
		public string FieldName { get; private set; }

		/// <summary>The field's value.</summary>
		public string Value
		{
			get { return _get(); }
			set { _set(value); }
		}
	}
}
