/*
 * Provides preset lookback windows, each pairing a localized display name with a period whose
 * integer value counts days back from today; the collection builds three presets in order, from
 * one day to one month.
 */
using System;
using System.Collections.ObjectModel;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
  public sealed class MissingTimeFrame
  {
    private MissingPeriod _period;
    private string _name;

    public MissingTimeFrame(MissingPeriod periord, string displayName)
    {
      _period = periord;
      _name = displayName;
    }

    public string Name
    {
      get { return _name; }
    }

    public DateTime MissingDate
    {
      get { return GetMissingDate(); }
    }

    private DateTime GetMissingDate()
    {
       // Recomputed on every read from the current date, so the result moves at midnight; a period
       // value of 7 gives the date seven days before today.
       return DateTime.Today.AddDays((int)_period * -1);
    }
  }

  public class MissingTimeFrameCollection : Collection<MissingTimeFrame>
  {
    /// <summary>
    /// AdministrationAddIn.Instance and its Localizer must be ready before construction, since each
    /// display name is looked up here.
    /// </summary>
    public MissingTimeFrameCollection()
    {
      this.Add(new MissingTimeFrame(MissingPeriod.OneDay, AdministrationAddIn.Instance.Localizer.GetLocalizedString(1338, LocalizerDataType.Misc)));
      this.Add(new MissingTimeFrame(MissingPeriod.OneWeek, AdministrationAddIn.Instance.Localizer.GetLocalizedString(1339, LocalizerDataType.Misc)));
      this.Add(new MissingTimeFrame(MissingPeriod.OneMonth, AdministrationAddIn.Instance.Localizer.GetLocalizedString(1340, LocalizerDataType.Misc)));
    }
  }

}
