namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;

	/// <summary>Designer helper of a table layout; <see cref="IsSettingTabIndexes"/> records that it numbers the tab order by cell.</summary>
	public class TableLayoutOrganizer : Component
	{
		/// <summary>Creates the component in <paramref name="container"/>.</summary>
		public TableLayoutOrganizer(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>True when the tab order follows the cells of the table.</summary>
		[DefaultValue(false)]
		public bool IsSettingTabIndexes { get; set; }
	}
}
