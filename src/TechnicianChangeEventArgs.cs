/*
 * Carries a changed Technician and its change kind as editable-object event data.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class TechnicianChangeEventArgs : EditableObjectChangeEventArgs
	{
		/// <summary>
		/// Typed view of the base object; the constructor only accepts a Technician.
		/// </summary>
		public Technician Technician
		{ get { return (Technician)this.EditableObject; } }

		public TechnicianChangeEventArgs(Technician technician, EditableObjectChangeType editableObjectChangeType)
			: base(technician, editableObjectChangeType)
		{ }
	}
}
