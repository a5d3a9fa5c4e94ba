namespace BrariVan.Core.Configuration
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A named parameter of a <see cref="ConfigurationSection"/>: a value and optional named attributes.
	/// </summary>
	public class ConfigurationParameter
	{
		#region Fields

		private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		#endregion

		/// <summary>Creates a parameter.</summary>
		public ConfigurationParameter(string name, string value)
		{
			if (string.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");
			Name = name;
			Value = value;
		}

		/// <summary>The parameter's name.</summary>
		public string Name { get; private set; }

		/// <summary>The parameter's value as text; null when unset.</summary>
		public string Value { get; set; }

		/// <summary>The parameter's attributes by name.</summary>
		public IDictionary<string, string> Attributes
		{
			get { return _attributes; }
		}

		/// <summary>The value of the attribute <paramref name="name"/>, or null when absent.</summary>
		public object GetAttribute(string name)
		{
			string value;
			return _attributes.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>Sets (or, with null, removes) the attribute <paramref name="name"/>.</summary>
		public void SetAttribute(string name, string value)
		{
			if (value == null)
				_attributes.Remove(name);
			else
				_attributes[name] = value;
		}
	}
}
