/*
 * Change notice for a priority: the priority and change kind go to the base, and the Priority
 * property casts the stored editable object back.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Administration;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
  public class PriorityChangeEventArgs : EditableObjectChangeEventArgs
  {
    public Priority Priority
    {
      get { return (Priority)base.EditableObject; }
    }

    public PriorityChangeEventArgs(Priority priority, EditableObjectChangeType editableObjectChangeType)
      : base(priority, editableObjectChangeType)
    {

    }
  }

}
