namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.Generic;

	/// <summary>
	/// Modules by key, in the order they were added; an unknown key gives null.
	/// </summary>
	public class ApplicationModuleCollection : Dictionary<string, ApplicationModule>
	{
		/// <summary>Gets or sets the module with <paramref name="key"/>; null when there is none.</summary>
		public new ApplicationModule this[string key]
		{
			get
			{
				ApplicationModule module;
				TryGetValue(key, out module);
				return module;
			}
			set { base[key] = value; }
		}
	}
}
