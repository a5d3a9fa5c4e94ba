namespace BrariVan.Core.ServiceManagement
{
	/// <summary>
	/// A named value a monitor service reports about itself (e.g. the time of its last cycle).
	/// </summary>
	public class StatusValue
	{
		/// <summary>Creates a status value.</summary>
		public StatusValue(string name, string value)
		{
			Name = name;
			Value = value;
		}

		/// <summary>The value's name.</summary>
		public string Name { get; private set; }

		/// <summary>The value as text.</summary>
		public string Value { get; private set; }
	}
}
