namespace BrariVan.Utility.Common.Properties
{
	/// <summary>The texts of the common utilities' messages.</summary>
	public static class UtilityResources
	{
		/// <summary>Message of a missing required value; {0} is the value's name.</summary>
		public const string ValueIsEmptyOrNull = "The value '{0}' must not be empty.";
	}
}
