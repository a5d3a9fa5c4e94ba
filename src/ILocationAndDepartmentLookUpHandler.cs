/*
 * Same shape as the combo box handler interface, except that the location, department and
 * department number controls are labeled lookup edits; the three info collections stay settable
 * while the controls are get-only.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public interface ILocationAndDepartmentLookUpHandler
    {
        BrariVanLabeledLookUpEdit LocationLookUpEdit
        {
            get;
        }

        BrariVanLabeledLookUpEdit DepartmentLookUpEdit
        {
            get;
        }

        BrariVanLabeledLookUpEdit DepartmentNumberLookUpEdit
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
