/*
 * Carries a changed Department and its change kind as editable-object event data.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class DepartmentChangeEventArgs : EditableObjectChangeEventArgs
	{
		/// <summary>
		/// Casts the base object back; the constructor only accepts a Department.
		/// </summary>
		public Department Department
		{ get { return (Department)this.EditableObject; } }

		public DepartmentChangeEventArgs(Department department, EditableObjectChangeType editableObjectChangeType)
			: base(department, editableObjectChangeType)
		{ }
	}
}
