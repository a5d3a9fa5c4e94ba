namespace BrariVan.Core.Configuration
{
	using System;

	/// <summary>
	/// Identifies one stored configuration section: the section name and, for sections kept per
	/// technician or per monitor, the owner's name.
	/// </summary>
	public sealed class ConfigurationLocator
	{
		/// <summary>Locates the shared section <paramref name="sectionName"/>.</summary>
		public ConfigurationLocator(string sectionName) : this(sectionName, null) { }

		/// <summary>Locates the section <paramref name="sectionName"/> kept for <paramref name="owner"/> (null: shared).</summary>
		public ConfigurationLocator(string sectionName, string owner)
		{
			if (string.IsNullOrEmpty(sectionName))
				throw new ArgumentNullException("sectionName");
			SectionName = sectionName;
			Owner = string.IsNullOrEmpty(owner) ? null : owner;
		}

		/// <summary>The section's name.</summary>
		public string SectionName { get; private set; }

		/// <summary>The owner (technician principal name, monitor name, …) or null for a shared section.</summary>
		public string Owner { get; private set; }

		/// <summary>The key the section is stored under ("Name" or "Name/owner", owner in lower case).</summary>
		public string Key
		{
			get { return Owner == null ? SectionName : SectionName + "/" + Owner.ToLowerInvariant(); }
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			return Key;
		}
	}
}
