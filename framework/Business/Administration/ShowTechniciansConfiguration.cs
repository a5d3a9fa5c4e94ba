namespace BrariVan.Business.Administration
{
	using System;

	using BrariVan.Core.Configuration;

	/// <summary>
	/// Which technicians each area of the client lists (for example whether inactive ones are shown).
	/// </summary>
	public class ShowTechniciansConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "ShowTechnicians";

		/// <summary>An area of the client that lists technicians.</summary>
		public enum TechniciansArea
		{
			/// <summary>Assigning work orders.</summary>
			Assignment,
			/// <summary>Searching and filtering.</summary>
			Search,
			/// <summary>Reports.</summary>
			Reports
		}

		/// <summary>What an area lists besides the active technicians.</summary>
		[Flags]
		public enum TechniciansAreaCoverage
		{
			/// <summary>Active technicians only.</summary>
			None = 0,
			/// <summary>Inactive technicians too.</summary>
			ShowInactive = 1
		}

		/// <summary>Reads the stored section.</summary>
		public ShowTechniciansConfiguration() : base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>True if <paramref name="area"/> has <paramref name="coverage"/>.</summary>
		public bool CheckArea(TechniciansArea area, TechniciansAreaCoverage coverage)
		{
			return (GetValue(area.ToString(), TechniciansAreaCoverage.None) & coverage) == coverage;
		}
	}
}
