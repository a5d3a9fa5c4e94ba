/*
 * Carries a changed DepartmentNumber and its change kind as editable-object event data.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class DepartmentNumberChangeEventArgs : EditableObjectChangeEventArgs
	{
		/// <summary>
		/// The cast to DepartmentNumber holds because that is the only type the constructor
		/// accepts.
		/// </summary>
		public DepartmentNumber DepartmentNumber
		{ get { return (DepartmentNumber)this.EditableObject; } }

		public DepartmentNumberChangeEventArgs(DepartmentNumber departmentNumber, EditableObjectChangeType editableObjectChangeType)
			: base(departmentNumber, editableObjectChangeType)
		{ }
	}
}
