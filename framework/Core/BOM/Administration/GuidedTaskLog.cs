namespace BrariVan.Core.BOM.Administration
{
	using System;

	/// <summary>The record of a guided task a technician completed.</summary>
	public class GuidedTaskLog : EditableObject
	{
		/// <summary>Creates an empty entry.</summary>
		public GuidedTaskLog() { }

		/// <summary>Creates the entry for <paramref name="guidedTaskName"/> completed at <paramref name="completionDate"/> by <paramref name="technician"/>.</summary>
		public GuidedTaskLog(string guidedTaskName, DateTime completionDate, Technician technician)
		{
			GuidedTaskName = guidedTaskName;
			CompletionDate = completionDate;
			Technician = technician;
		}

		/// <summary>The name of the task.</summary>
		public string GuidedTaskName { get; set; }

		/// <summary>When it was completed.</summary>
		public DateTime CompletionDate { get; set; }

		/// <summary>Who completed it.</summary>
		public Technician Technician { get; set; }
	}
}
