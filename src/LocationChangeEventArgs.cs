/*
 * Carries a changed Location and its change kind as editable-object event data.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class LocationChangeEventArgs : EditableObjectChangeEventArgs
	{
		/// <summary>
		/// The cast holds because only a Location reaches the base through the constructor.
		/// </summary>
		public Location Location
		{ get { return (Location)this.EditableObject; } }

		public LocationChangeEventArgs(Location location, EditableObjectChangeType editableObjectChangeType)
			: base(location, editableObjectChangeType)
		{ }
	}
}
