namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.Generic;

	/// <summary>
	/// The loaded add-ins by key; an unknown key gives null.
	/// </summary>
	public class ApplicationAddInCollection : Dictionary<string, ApplicationAddIn>
	{
		/// <summary>Gets or sets the add-in with <paramref name="key"/>; null when there is none.</summary>
		public new ApplicationAddIn this[string key]
		{
			get
			{
				ApplicationAddIn addIn;
				TryGetValue(key, out addIn);
				return addIn;
			}
			set { base[key] = value; }
		}

		/// <summary>Adds <paramref name="addIn"/> under its key.</summary>
		public void Add(ApplicationAddIn addIn)
		{
			base[addIn.Key] = addIn;
		}
	}
}
