/*
 * Exposes three labeled combo boxes, for location, department and department number, each beside a
 * collection of the matching info objects. The controls are get-only, while each collection can be
 * replaced through its setter.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public interface ILocationAndDepartmentHandler
    {
        BrariVanLabeledComboBox LocationComboBox
        {
            get;
        }

        BrariVanLabeledComboBox DepartmentComboBox
        {
            get;
        }

        BrariVanLabeledComboBox DepartmentNumberComboBox
        {
            get;
        }

        LocationInfoCollection LocationInfoCollection
        {
            get;
            set;
        }

        DepartmentInfoCollection DepartmentInfoCollection
        {
            get;
            set;
        }

        DepartmentNumberInfoCollection DepartmentNumberInfoCollection
        {
            get;
            set;
        }
    }
}
