namespace BrariVan.Core.SystemLog
{
	/// <summary>
	/// The kind of a system log entry (its value is the entry's SystemLogEventTypeId).
	/// </summary>
	public enum EventType
	{
		/// <summary>Something succeeded.</summary>
		Success = 1,

		/// <summary>Information only.</summary>
		Information = 2,

		/// <summary>Something needs attention.</summary>
		Warning = 3,

		/// <summary>Something failed.</summary>
		Error = 4
	}
}
