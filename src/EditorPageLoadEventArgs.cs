/*
 * Event data naming the host of an editor page; without an argument the placeholder name stays,
 * otherwise the given value, null included, replaces it.
 */
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
  public class EditorPageLoadEventArgs : System.EventArgs
  {
    private string _hostName = "Undefined Host";
    public string HostName
    {
      get { return _hostName; }
      set { _hostName = value; }
    }

    public EditorPageLoadEventArgs()
      : base()
    {
    }

    public EditorPageLoadEventArgs(string hostName)
    {
      _hostName = hostName;
    }
  }
}
