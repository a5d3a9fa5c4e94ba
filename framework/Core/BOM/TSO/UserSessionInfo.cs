namespace BrariVan.Core.BOM.TSO
{
	using System;

	/// <summary>A client session a technician has open.</summary>
	public class UserSessionInfo : InfoObject
	{
		/// <summary>The technician.</summary>
		public int TechnicianId { get; set; }

		/// <summary>The computer the session runs on.</summary>
		public string ComputerName { get; set; }

		/// <summary>When it began.</summary>
		public DateTime LoginTime { get; set; }
	}
}
