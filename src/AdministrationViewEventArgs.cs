/*
 * Event data for administration actions: one type carries an entity to be deleted, and two pass a
 * fixed command name to their command base along with the selected ids and the new license value
 * to apply to all of them.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
  public class BaseDataDeleteEventArgs : EventArgs
  {
    private object _entity;

    public object Entity
    {
      get { return _entity; }
      set { _entity = value; }
    }

    public BaseDataDeleteEventArgs(object entity)
    {
      _entity = entity;
    }

  }

  public class ChangeTechnicianLicenseTypeEventArgs : CommandExecutionEventArgs
  {
    /// <summary>
    /// The only constructor overwrites both initializers, so these defaults are never visible
    /// through the properties.
    /// </summary>
    private LicenseTypeValue _licenseTypeValue = LicenseTypeValue.AccessUnlimited;
    private IdCollection _selectedIds = new IdCollection();

    public LicenseTypeValue NewLicenseTypeValue
    {
      get { return _licenseTypeValue; }

    }

    public IdCollection SelectedTechnicianIds
    {
      get { return _selectedIds; }
    }

    public ChangeTechnicianLicenseTypeEventArgs(IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue)
      : base("ChangeTechnicianLicenseType")
    {
      // Both values are stored as given with no null check, so a null id collection comes back as
      // null from SelectedTechnicianIds.
      _selectedIds = technicianIds;
      _licenseTypeValue = newLicenseTypeValue;
    }
  }

  public class ChangeUserSelfServiceLicenseEventArgs : CommandExecutionEventArgs
  {
    private bool _selfServiceLicenseState;

    public bool NewSelfServiceLicenseState
    {
      get { return _selfServiceLicenseState; }

    }

    /// <summary>
    /// As with the technician arguments, the constructor replaces this empty collection with the
    /// caller's ids.
    /// </summary>
    private IdCollection _selectedIds = new IdCollection();
    public IdCollection SelectedUserIds
    {
      get { return _selectedIds; }
    }

    public ChangeUserSelfServiceLicenseEventArgs(IdCollection UserIds, bool newSelfServiceLicenseState)
      : base("ChangeUserSelfServiceLicense")
    {
      _selectedIds = UserIds;
      _selfServiceLicenseState = newSelfServiceLicenseState;
    }

  }
}
