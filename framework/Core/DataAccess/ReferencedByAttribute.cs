namespace BrariVan.Core.DataAccess
{
	using System;

	/// <summary>
	/// Marks a list property that is not stored with its owner but read from the records of the list's element type
	/// whose field <see cref="Field"/> holds the owner's id (e.g. a technician's sessions, by "TechnicianId").
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = true)]
	public sealed class ReferencedByAttribute : Attribute
	{
		/// <summary>Reads the list from the records whose <paramref name="field"/> holds the owner's id.</summary>
		public ReferencedByAttribute(string field)
		{
			Field = field;
		}

		/// <summary>The field of the element records that holds the owner's id.</summary>
		public string Field { get; private set; }
	}
}
