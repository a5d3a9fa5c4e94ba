namespace BrariVan.Application.Framework.WinForms
{
	using System.Collections.Generic;

	/// <summary>The user settings of the client's components (tool strips, tab controls, grids) for this run, by settings key.</summary>
	internal static class ComponentSettings
	{
		private static readonly Dictionary<string, Dictionary<string, object>> _settings = new Dictionary<string, Dictionary<string, object>>();

		/// <summary>The setting <paramref name="name"/> of <paramref name="key"/>, or <paramref name="defaultValue"/>.</summary>
		public static T Get<T>(string key, string name, T defaultValue)
		{
			Dictionary<string, object> values;
			object value;
			lock (_settings)
			{
				if (!string.IsNullOrEmpty(key) && _settings.TryGetValue(key, out values) && values.TryGetValue(name, out value) && value is T)
					return (T)value;
			}
			return defaultValue;
		}

		/// <summary>Stores the setting <paramref name="name"/> of <paramref name="key"/>.</summary>
		public static void Set(string key, string name, object value)
		{
			if (string.IsNullOrEmpty(key))
				return;
			lock (_settings)
			{
				Dictionary<string, object> values;
				if (!_settings.TryGetValue(key, out values))
					_settings[key] = values = new Dictionary<string, object>();
				values[name] = value;
			}
		}

		/// <summary>Forgets the settings of <paramref name="key"/>.</summary>
		public static void Reset(string key)
		{
			lock (_settings)
			{
				if (!string.IsNullOrEmpty(key))
					_settings.Remove(key);
			}
		}
	}
}
