/*
 * Builds the side panel of the reporting explorer: a nav bar with a Tasks group of report actions
 * and a See Also group that holds a Report Schedules link only for administrators. The constructor
 * creates the nav bar and its items, routes each task item's click to a handler on the owning
 * explorer, and adds the items to the explorer's per-command observer lists. A custom-draw handler
 * paints a localized "New!" label beside the schedules link. As a guided-step host, the panel
 * hooks the Preview Report command and the balloon position for one step and unhooks them when
 * that step ends.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using DevExpress.Utils;
  using DevExpress.XtraNavBar;
  using DevExpress.XtraNavBar.ViewInfo;

  using BrariVan.Application.Framework.AOM;
  using static BrariVan.Application.Framework.AOM.TDE;
  using BrariVan.Application.Framework.WinForms;
  using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

  public class ReportingNavigationBar : BrariVanPanel, IGuidedStepHost
  {
    #region Constants

    private const int ReportSchedulesMetadataId                             = 8897;                   // "Report Schedules"
    private const int NewFeatureLabelMetadataId                             = 8489;                   // "New!"

    #endregion // Constants

    #region Fields

    ReportingExplorer _reportingExplorer                                    = null;                   // Keep a reference to the reporting explorer that contains this nav bar

    /// <summary>
    /// Assigned by BuildNavBarItems; they are still null until that runs, so SetUpCommands and the
    /// guided-step handlers depend on it having run first.
    /// </summary>
    BrariVanNavBarItem _importReportNavBarItem                               = null;
    BrariVanNavBarItem _previewReportNavBarItem                              = null;
    BrariVanNavBarItem _deleteReportNavBarItem                               = null;
    BrariVanNavBarItem _printReportNavBarItem                                = null;
    BrariVanNavBarItem _exportReportNavBarItem                               = null;
    /// <summary>
    /// Stays null for non-administrators, so the custom-draw check for the "New!" label matches no
    /// link.
    /// </summary>
    BrariVanNavBarItem _reportSchedulesNavBarItem                            = null;

    /// <summary>
    /// Static, so one localized string is shared by every instance and fetched from the localizer
    /// at most once.
    /// </summary>
    static string     _newFeatureLabel                                      = null;

    IContainer        components                                            = null;
    NavBarControl     reportingBrowseNavBar                                 = null;

    #endregion // Fields

    #region Properties

    /// <summary>
    /// Localized version of "New!" label 
    /// </summary>
    static string NewFeatureLabel
    {
      get
      {
        // The first read loads the string and later reads reuse the cached value.
        if (_newFeatureLabel == null)
        {
          _newFeatureLabel = AdministrationAddIn.Instance.Localizer[NewFeatureLabelMetadataId];
        }
        return _newFeatureLabel; 
      }
    }
  
    #endregion Properties

    #region Construction

    public ReportingNavigationBar(ReportingExplorer reportingExplorer)
    {
      _reportingExplorer = reportingExplorer;
      // Order matters: InitializeComponent creates reportingBrowseNavBar, BuildNavBarItems fills
      // the item fields, and SetUpCommands then registers those fields.
      InitializeComponent();
      BuildNavBarItems();
      SetUpCommands();
      reportingBrowseNavBar.CustomDrawLink += new CustomDrawNavBarElementEventHandler(reportingBrowseNavBar_CustomDrawLink);
    }

    void reportingBrowseNavBar_CustomDrawLink(object sender, CustomDrawNavBarElementEventArgs e)
    {
      // The draw event fires for each link, so the item is compared to tell the schedules link
      // apart from the rest.
      NavLinkInfoArgs linkInfo = e.ObjectInfo as NavLinkInfoArgs;

      // If this is the "Report Schedules" nav bar item, add a 'New!' label next to it
      if (linkInfo.Link.Item == _reportSchedulesNavBarItem)
      {
        Graphics graphics = e.Graphics;
        string s = NewFeatureLabel;
        Font f = new Font(e.Appearance.Font, FontStyle.Regular);
        SolidBrush brush = new SolidBrush(Color.Red);
        // The label starts 3 px past the caption's right edge; with a caption rectangle at X=20
        // and Width=80, the label is drawn at X=103 and 3 px below the link's top.
        float labelX = linkInfo.CaptionRectangle.X + linkInfo.CaptionRectangle.Width + 3;
        float labelY = e.RealBounds.Y + 3;

        graphics.DrawString(s, f, brush, labelX, labelY);
      }
    }

    void SetUpCommands()
    {
      // Each item goes into the observer list kept under that explorer command's name. Report
      // Schedules is not registered here; it is enabled directly in BuildSeeAlsoItems.
      _reportingExplorer.ExplorerCommandObservers["PreviewReport"].Add(_previewReportNavBarItem);
      _reportingExplorer.ExplorerCommandObservers["DeleteReport"].Add(_deleteReportNavBarItem);
      _reportingExplorer.ExplorerCommandObservers["PrintReport"].Add(_printReportNavBarItem);
      _reportingExplorer.ExplorerCommandObservers["ImportReport"].Add(_importReportNavBarItem);
      _reportingExplorer.ExplorerCommandObservers["ExportReport"].Add(_exportReportNavBarItem);
    }
    #endregion // Construction

    #region Methods
    void BuildNavBarItems()
    {
      // Groups and items are cleared so the build starts from an empty nav bar.
      reportingBrowseNavBar.Groups.Clear();
      reportingBrowseNavBar.Items.Clear();

      BrariVanNavBarGroup tasksNavBarGroup = BuildNavBarGroup("tasksNavBarGroup", "Tasks", 427, reportingBrowseNavBar);
      tasksNavBarGroup.Expanded = true;

      // Items appear in the Tasks group in call order: Preview, Print, Import, Export, Delete.
      // Each click is handled by the matching explorer method.
      _previewReportNavBarItem = BuildNavBarItem("previewReportNavBarItem", "Preview Report", Resources.previewreport, ReportingMenuBarKeys.PreviewReportNavBarId, reportingBrowseNavBar, tasksNavBarGroup);
      _previewReportNavBarItem.LinkClicked += _reportingExplorer.OnPreviewReport;

      _printReportNavBarItem = BuildNavBarItem("printReportNavBarItem", "Print Report", Resources.print_report, ReportingMenuBarKeys.PrintReportNavBarId, reportingBrowseNavBar, tasksNavBarGroup);
      _printReportNavBarItem.LinkClicked += _reportingExplorer.OnPrintReport;

      _importReportNavBarItem = BuildNavBarItem("importReportNavBarItem", "Import Report", Resources.importreport, ReportingMenuBarKeys.ImportReportNavBarId, reportingBrowseNavBar, tasksNavBarGroup);
      _importReportNavBarItem.LinkClicked += _reportingExplorer.OnImportReport;

      _exportReportNavBarItem = BuildNavBarItem("exportReportNavBarItem", "Export Report", Resources.exportreport, ReportingMenuBarKeys.ExportReportNavBarId, reportingBrowseNavBar, tasksNavBarGroup);
      _exportReportNavBarItem.LinkClicked += _reportingExplorer.OnExportReport;

      _deleteReportNavBarItem = BuildNavBarItem("deleteReportNavBarItem", "Delete Report", Resources.delete_report, ReportingMenuBarKeys.DeleteReportNavBarId, reportingBrowseNavBar, tasksNavBarGroup);
      _deleteReportNavBarItem.LinkClicked += _reportingExplorer.OnDeleteReport;

      BrariVanNavBarGroup seeAlsoNavBarGroup = BuildNavBarGroup("seeAlsoNavBarGroup", "See Also", 3754, reportingBrowseNavBar);
      seeAlsoNavBarGroup.Expanded = true;
      BuildSeeAlsoItems(seeAlsoNavBarGroup);

      // For non-administrators BuildSeeAlsoItems adds no link, so the group is hidden rather than
      // shown empty.
      if (seeAlsoNavBarGroup.ItemLinks.Count == 0)
      {
        seeAlsoNavBarGroup.Visible = false;
      }

      // Tasks becomes the active group.
      reportingBrowseNavBar.ActiveGroup = tasksNavBarGroup;
    }
    void BuildSeeAlsoItems(BrariVanNavBarGroup seeAlsoNavBarGroup)
    {
      bool isAdmin = Security.IsAdministrator();
      if (isAdmin)
      {
        // BuildNavBarItem creates the item disabled. No command observer governs this item, so it
        // is enabled explicitly below.
        _reportSchedulesNavBarItem = BuildNavBarItem("reportSchedulesNavBarItem", "Report Schedules", Resources.ReportSchedules_16x16, ReportSchedulesMetadataId, reportingBrowseNavBar, seeAlsoNavBarGroup);
        _reportSchedulesNavBarItem.LinkClicked += new NavBarLinkEventHandler(_reportSchedulesNavBarItem_LinkClicked);
        _reportSchedulesNavBarItem.Enabled = true;
      }
    }

    void _reportSchedulesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
    {
      OpenConfigPanel("ReportSchedulesPanel");
    }

    void OpenConfigPanel(string panelName)
    {
      // The command is looked up by name and cast with "as". If it is missing or of another type,
      // the click does nothing.
      DisplayAdministrationConsole command = AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"] as DisplayAdministrationConsole;

      if (command != null)
      {
        // The panel name is set before Execute so that the console opens on that panel.
        command.PanelToOpenName = panelName;
        command.Execute(null);
      }
    }

    BrariVanNavBarGroup BuildNavBarGroup(string name, string caption, int metadataId, NavBarControl navBarControl)
    {
      // Groups start collapsed, and callers expand the ones they want open.
      BrariVanNavBarGroup navBarGroup = new BrariVanNavBarGroup
      {
        Caption = caption,
        Expanded = false,
        GroupStyle = NavBarGroupStyle.LargeIconsText,
        Name = name,
      };

      // Add the group to the nav bar and set the metadata id in the nav bar item - This is used when applying metadata for localization
      navBarControl.Groups.Add(navBarGroup);
      // The metadata id is attached after the group is added, so the group can be localized later
      // when metadata is applied.
      SetMetadataId(navBarGroup, metadataId);
      return navBarGroup;
    }

    BrariVanNavBarItem BuildNavBarItem(string name, string caption, Icon icon, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
    {
      // Converts the icon to a bitmap and delegates to the Image overload.
      return BuildNavBarItem(name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup);
    }

    BrariVanNavBarItem BuildNavBarItem(string name, string caption, Image image, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
    {
      // Items start disabled.
      BrariVanNavBarItem navBarItem = new BrariVanNavBarItem
      {
        Caption = caption,
        Name = name,
        SmallImage = image,
        Enabled = false,
      };

      // UseTextOptions has to be true for the HAlignment setting to take effect.
      navBarItem.Appearance.Options.UseTextOptions = true;
      navBarItem.Appearance.TextOptions.HAlignment = HorzAlignment.Near;

      // Add the nav bar item to the nav bar groups & add the group to the nav bar control & set the metadata id in the nav bar item - This is used when applying metadata for localization
      navBarControl.Items.Add(navBarItem);
      // The item is added to the control's Items and given exactly one link in the group. The
      // guided-task code reads Links[0] and relies on that link.
      navBarGroup.ItemLinks.Add(new NavBarItemLink(navBarItem));
      SetMetadataId(navBarItem, metadataId);
      return navBarItem;
    }
    #endregion // Methods

    #region BrariVanPanel Implementation
    /// <summary>
    /// BeginUpdate and EndUpdate bracket metadata application, so the nav bar is not redrawn for
    /// each caption change.
    /// </summary>
    protected override void BeginApplyMetadata()
    {
      reportingBrowseNavBar.BeginUpdate();
    }
    protected override void EndApplyMetadata()
    {
      reportingBrowseNavBar.EndUpdate();
    }
    #endregion // BrariVanPanel Implementation

    #region IDisposable Implementaton

    /// <summary>
    /// Disposes the designer components container when disposing, then defers to the base panel.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion IDisposable Implementaton

    #region Windows Forms Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent()
    {
      this.reportingBrowseNavBar = new DevExpress.XtraNavBar.NavBarControl();
      ((System.ComponentModel.ISupportInitialize)(this.reportingBrowseNavBar)).BeginInit();
      this.SuspendLayout();
      // 
      // reportingBrowseNavBar
      // 
      this.reportingBrowseNavBar.ActiveGroup = null;
      this.reportingBrowseNavBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.reportingBrowseNavBar.Location = new System.Drawing.Point(0, 0);
      this.reportingBrowseNavBar.Name = "reportingBrowseNavBar";
      this.reportingBrowseNavBar.Size = new System.Drawing.Size(181, 439);
      this.reportingBrowseNavBar.TabIndex = 1;
      this.reportingBrowseNavBar.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
      // 
      // ReportingNavigationBar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.reportingBrowseNavBar);
      this.Name = "ReportingNavigationBar";
      this.Size = new System.Drawing.Size(181, 439);
      ConsolidateMetadataIds();
      ((System.ComponentModel.ISupportInitialize)(this.reportingBrowseNavBar)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    #region IGuidedStepHost Implementation
    /// <summary>
    /// This host has no action to perform for any step.
    /// </summary>
    void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
    {
    }

    /// <summary>
    /// Steps other than the one named below get a descriptor with no anchor and the default
    /// positions.
    /// </summary>
    BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
    {
      Control balloonAnchor = null;
      AnchorPosition balloonAnchorPosition = AnchorPosition.Bottom;
      Point balloonOffset = Point.Empty;
      BeakPosition beakPosition = BeakPosition.UpperLeft;

      switch (guidedStep.FullName)
      {
        case "ViewPredefinedReport.SelectAuditAssetConfigurationByAssetID":
          balloonAnchor = this;
          balloonAnchorPosition = AnchorPosition.CenterUL;
          beakPosition = BeakPosition.Left;

          // These handlers stay attached until UnregisterStepHandlers runs for the same step name.
          // Removal there works with new delegates because delegates that share a target and
          // method compare equal.
          _reportingExplorer.ExplorerCommands["PreviewReport"].CommandExecuting += new EventHandler<CommandExecutionEventArgs>(ReportingBrowsePanel_CommandExecuting);
          GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
          break;

        default:
          break;
      }

      return new BalloonDescriptor(balloonAnchor, balloonAnchorPosition, balloonOffset, beakPosition);
    }

    IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
    {
      // Stays null for every step, so no other host is named.
      IGuidedStepHost anchorStepHost = null;

      switch (guidedStep.FullName)
      {
        case "ViewPredefinedReport.SelectAuditAssetConfigurationByAssetID":
          _reportingExplorer.ExplorerCommands["PreviewReport"].CommandExecuting -= new EventHandler<CommandExecutionEventArgs>(ReportingBrowsePanel_CommandExecuting);
          GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
          break;

        default:
          break;
      }
      return anchorStepHost;
    }
    #endregion IGuidedStepHost Implementation
    #region GT Handling
    /// <summary>
    /// Places the step's balloon under the Preview Report link.
    /// </summary>
    void OnCustomBalloonLocation(object sender, CustomBalloonLocationEventArgs e)
    {
      Rectangle linkRect = Rectangle.Empty;
      Point anchorPoint = Point.Empty;

      if (GuidedTaskManager.Instance.CurrentStep != null)
      {
        switch (GuidedTaskManager.Instance.CurrentStep.FullName)
        {
          case "ViewPredefinedReport.SelectAuditAssetConfigurationByAssetID":
            // GetLinkRect may return an empty rectangle, and in that case no anchor is computed.
            linkRect = BrariVanNavigationBar.GetLinkRect(_previewReportNavBarItem.Links[0]);
            if (linkRect != Rectangle.Empty)
            {
              // The anchor sits 40 px in from the link's left edge, on its bottom edge. A link
              // rectangle of (10, 50, 160, 20) gives the point (50, 70).
              anchorPoint = new Point(linkRect.X + 40, linkRect.Y + linkRect.Height);
            }
            break;

          default:
            break;
        }
      }

      // The event is marked handled only when a link rectangle was found. Otherwise the manager's
      // own balloon placement stands.
      if (linkRect != Rectangle.Empty)
      {
        // The local anchor point is converted to screen coordinates through the parent control.
        e.AnchorPoint = Parent.PointToScreen(anchorPoint);
        e.Handled = true;
      }
    }

    private void ReportingBrowsePanel_CommandExecuting(object sender, CommandExecutionEventArgs e)
    {
      // The step completes only when the report being previewed has the audited asset
      // configuration key. Previewing any other report leaves the step open.
      if (ReportingCommand.SelectedReport.ReportKey == ReportingBrowsePanel.AuditedAssetConfigurationReportKey)
      {
        // The containing form is cast to IGuidedStepHost and passed as the host for completing the
        // step.
        GuidedTaskManager.Instance.CompleteCurrentStep((IGuidedStepHost)FindForm());
      }
    }
    #endregion GT Handling
  }
}
