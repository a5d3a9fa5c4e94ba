/*
 * Carries a changed Vendor and its change kind as editable-object event data.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class VendorChangeEventArgs : EditableObjectChangeEventArgs
	{
		public Vendor Vendor
		{ get { return (Vendor)this.EditableObject; } }

		/// <summary>
		/// Adds no state of its own; both arguments go to the base.
		/// </summary>
		public VendorChangeEventArgs(Vendor vendor, EditableObjectChangeType editableObjectChangeType)
			: base(vendor, editableObjectChangeType)
		{ }
	}
}
