/*
 * Change notice for an announcement: the constructor hands the announcement and change kind to the
 * base, and the Announcement property casts the stored editable object back to its type.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
  public class AnnouncementChangeEventArgs : EditableObjectChangeEventArgs
  {
    public Announcement Announcement
    {
      get { return (Announcement)base.EditableObject; }
    }

    public AnnouncementChangeEventArgs(Announcement announcement, EditableObjectChangeType editableObjectChangeType)
      : base(announcement, editableObjectChangeType)
    {

    }
  }
}
