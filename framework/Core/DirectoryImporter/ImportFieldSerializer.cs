/*
 * Saves field mappings and chosen import entries as nested configuration subsections, and rebuilds
 * them from those subsections. Each Write method adds one subsection, named by the caller, under
 * the parent, with one child per field or item, and stores every value as text. The matching Read
 * method looks up that named subsection and turns its children back into objects. Reading a name
 * that was never written returns an empty collection.
 */
namespace BrariVan.Core.DirectoryImporter
{
	using System;
	using System.Globalization;
	using BrariVan.Core.Configuration;

	/// <summary>
	/// Writes field mappings and chosen entries into configuration subsections and reads them back.
	/// </summary>
	internal static class ImportFieldSerializer
	{
		/// <summary>
		/// Every child is written under this name, but ReadFields and ReadItems read all children
		/// whatever their names.
		/// </summary>
		private const string FieldSection = "Field";
		private const string ItemSection = "Item";

		public static void WriteFields(ConfigurationSection parent, string name, ImportFieldCollection fields)
		{
			ConfigurationSection section = parent.AddSubsection(name);
			foreach (ImportField f in fields)
			{
				ConfigurationSection s = section.AddSubsection(FieldSection);
				s.SetParameterValue("FieldName", f.FieldName);
				s.SetParameterValue("ColumnName", f.ColumnName);
				s.SetParameterValue("ExternalName", f.ExternalName);
				s.SetParameterValue("ExternalNameFallback", f.ExternalNameFallback);
				s.SetParameterValue("DefaultValue", f.DefaultValue);
				s.SetParameterValue("IsKeyField", f.IsKeyField.ToString());
				s.SetParameterValue("IsMappingEnabled", f.IsMappingEnabled.ToString());
				s.SetParameterValue("IsVisible", f.IsVisible.ToString());
				s.SetParameterValue("UseOnCreation", f.UseOnCreation.ToString());
				// The invariant culture keeps the digits parseable by int.Parse in ReadFields
				// whatever the machine's culture.
				s.SetParameterValue("MetadataId", f.MetadataId.ToString(CultureInfo.InvariantCulture));
			}
		}

		public static ImportFieldCollection ReadFields(ConfigurationSection parent, string name)
		{
			ImportFieldCollection fields = new ImportFieldCollection();
			ConfigurationSection section = parent.GetSubsection(name);
			if (section == null)
				return fields;
			foreach (ConfigurationSection s in section.Subsections)
			{
				// A missing MetadataId reads as -1, the value for no label, while a non-numeric
				// one makes int.Parse throw; absent flags read as false.
				fields.Add(new ImportField(s.GetStringParameterValue("FieldName", true), s.GetStringParameterValue("ColumnName", true),
					s.GetStringParameterValue("ExternalName", true), s.GetStringParameterValue("ExternalNameFallback", true),
					s.GetStringParameterValue("DefaultValue", true), Flag(s, "IsKeyField"), Flag(s, "IsMappingEnabled"),
					Flag(s, "IsVisible"), Flag(s, "UseOnCreation"), int.Parse(s.GetStringParameterValue("MetadataId", true) ?? "-1", CultureInfo.InvariantCulture)));
			}
			return fields;
		}

		public static void WriteItems(ConfigurationSection parent, string name, ImportItemCollection items)
		{
			ConfigurationSection section = parent.AddSubsection(name);
			foreach (ImportItem item in items)
			{
				ConfigurationSection s = section.AddSubsection(ItemSection);
				// Taken from the virtual property, so a TechnicianImportItem is stored as
				// Technician and ReadItems can rebuild the subclass.
				s.SetParameterValue("ItemType", item.ItemType.ToString());
				s.SetParameterValue("ObjectClass", item.ObjectClass.ToString());
				s.SetParameterValue("Name", item.Name);
				s.SetParameterValue("FullPath", item.FullPath);
				// Aliased licence names share values, so whichever name ToString picks for value 1
				// parses back to the same allocation.
				s.SetParameterValue("LicenseAllocation", item.LicenseAllocation.ToString());
			}
		}

		public static ImportItemCollection ReadItems(ConfigurationSection parent, string name)
		{
			ImportItemCollection items = new ImportItemCollection();
			ConfigurationSection section = parent.GetSubsection(name);
			if (section == null)
				return items;
			foreach (ConfigurationSection s in section.Subsections)
			{
				ImportItem item = new ImportItem(Parse(s, "ObjectClass", DirectoryObjectClass.Unknown), s.GetStringParameterValue("Name", true), s.GetStringParameterValue("FullPath", true));
				item.LicenseAllocation = Parse(s, "LicenseAllocation", LicenseAllocationType.None);
				// The plain item is copied into the subclass matching ItemType; a missing or
				// unparsable type gives a UserImportItem.
				items.Add(Parse(s, "ItemType", ItemType.User) == ItemType.Technician ? (ImportItem)new TechnicianImportItem(item) : new UserImportItem(item));
			}
			return items;
		}

		internal static T Parse<T>(ConfigurationSection s, string name, T fallback) where T : struct
		{
			T value;
			// Enum.TryParse also accepts numeric text, so "2" yields value 2; null or unknown text
			// yields the fallback.
			return Enum.TryParse(s.GetStringParameterValue(name, true), out value) ? value : fallback;
		}

		private static bool Flag(ConfigurationSection s, string name)
		{
			// Only a case-insensitive match of "True" counts; missing or other text gives false.
			return string.Equals(s.GetStringParameterValue(name, true), bool.TrueString, StringComparison.OrdinalIgnoreCase);
		}
	}
}
