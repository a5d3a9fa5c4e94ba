/*
 * A WinForms panel that shows license counts for one license type as either a pie chart or a bar
 * chart, with a name label and a longer status label beside it. RefreshData opens a database
 * session and reads the allocated, available and total counts from the administration service. It
 * rebuilds the chart and labels only when one of those counts differs from the cached values. The
 * rebuild runs in a fixed order: SetupMetadata picks the chart kind and text ids, SetLicenseCounts
 * builds the series and places the status label, and SetupLabels loads the label texts. Hiding the
 * control marks it for refresh, and showing it again refreshes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Business.Administration;
using DevExpress.Utils.Localization;
using DevExpress.XtraCharts.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
	{
    public class LicenseChartControl : BrariVanPanel
        {
            /// <summary>
            /// Ids passed to AdministrationModule.GetMetaString for the series and point captions.
            /// The owned caption is used only by the bar chart, and the available caption only by
            /// the pie chart.
            /// </summary>
            const int OwnedLabelMetadataId = 6980;
            const int AllocatedLabelMetadataId = 6966;
            const int AvailableLabelMetadataId = 6967;

            /// <summary>
            /// Set when the control is hidden or after BindPanelToData. When the control becomes
            /// visible with this flag set, RefreshData runs. Nothing here resets it, so every later
            /// show triggers a fetch, and RefreshData then skips the rebuild if the counts are
            /// unchanged.
            /// </summary>
            private bool _needsUpdate;

            private System.ComponentModel.IContainer components;
            private DevExpress.XtraCharts.ChartControl chartControlLicense;
            private BrariVanLabel licenseNameLabel;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            private BrariVanLabel licenseStatusLongLabel;

        /// <summary>
        /// Selects which license type the counts are fetched for, and through SetupMetadata the
        /// chart kind and texts. The DefaultValue attribute only informs the designer; it does not
        /// initialize the property.
        /// </summary>
        [System.ComponentModel.DefaultValue( LicenseTypeValue.SelfService )]
        [System.ComponentModel.Browsable( true )]
        public LicenseTypeValue LicenseChartType { get; set; }

        /// <summary>
        /// Forwards straight to the name label's visibility, so it reads whatever the label
        /// currently reports.
        /// </summary>
        [System.ComponentModel.DefaultValue( true )]
        [System.ComponentModel.Browsable( true )]
        public bool LicenseNameVisible
            {
            get { return licenseNameLabel.Visible; }
            set { licenseNameLabel.Visible = value; }
            }

        /// <summary>
        /// Assigns only when the value actually differs, so setting the current value leaves the
        /// label untouched.
        /// </summary>
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DefaultValue( true )]
        public bool LongLicenseStatusVisible
            {
            get { return this.licenseStatusLongLabel.Visible; }
            set
                {
                if( this.licenseStatusLongLabel.Visible != value )
                    {
                    this.licenseStatusLongLabel.Visible = value;
                    }
                }
            }

        /// <summary>
        /// Chosen by SetupMetadata and read by SetLicenseCounts to decide between the pie and bar
        /// builds.
        /// </summary>
        private LicenseChartKind ChartKind { get; set; }
        int LicenseAdviseMetadataId { get; set; }
        /// <summary>
        /// A value of -1 means the license type has no name text, and SetupLabels then clears the
        /// name label.
        /// </summary>
        int LicenseNameMetadataId { get; set; }

        /// <summary>
        /// The cached counts start at -1, so the first fetch counts as a change unless the service
        /// returns -1 for all three.
        /// </summary>
        private int _availableLicenses = -1;
        private int _allocatedLicenses = -1;
        private int _totalLicenses = -1;

        /// <summary>
        /// ChartLocalizer.Active is set on the class, not on this control's chart, so the
        /// replacement localizer applies beyond this instance.
        /// </summary>
        public LicenseChartControl()
            {
            InitializeComponent();
            ChartLocalizer.Active = new LicenseChartLocalizer();

            this.VisibleChanged += OnVisibleChanged;
            }

        /// <summary>
        /// Hiding only marks the control as stale; data is fetched when it is shown again, not
        /// while it is hidden.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
            {
            if (!Visible)
                {
                _needsUpdate = true;
                }
            else
                {
                if (_needsUpdate)
                    {
                    RefreshData();
                    }
                }
            }

        /// <summary>
        /// Refreshes immediately, then marks the data stale so the next time the control is shown
        /// it fetches again.
        /// </summary>
        protected override void BindPanelToData()
            {
            RefreshData();
            _needsUpdate = true;
            }

        /// <summary>
        /// Does nothing unless TDE.IsRunning. It calls base.BindPanelToData, not this class's
        /// override, so it does not recurse back into itself.
        /// </summary>
        public void RefreshData()
            {
                if (!TDE.IsRunning)
                    {
                    return;
                    }

                bool foundChanges = false;
                base.BindPanelToData();

                // The using block disposes the connected session. The finally block then calls
                // Close on whichever session the variable holds, which is the original one if
                // Connect threw.
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                    {
                    using (session = session.Connect())
                        {
                        BrariVan.Business.Administration.Administration adminService = AdministrationAddIn.Instance.AdministrationModule.Service;
                        int allocated = adminService.GetAllocatedLicenseCount(LicenseChartType);
                        int available = adminService.GetAvailableLicenseCount(LicenseChartType);
                        int total = adminService.GetTotalLicenseCount(LicenseChartType);
                        // Any single difference triggers a full rebuild. For example, cached
                        // 10/5/15 and fetched 11/4/15 replaces all three cached values and sets
                        // foundChanges.
                        if (allocated != _allocatedLicenses || available != _availableLicenses || total != _totalLicenses)
                            {
                            _allocatedLicenses = allocated;
                            _availableLicenses = available;
                            _totalLicenses = total;
                            foundChanges = true;
                            }
                        }
                    }
                finally
                    {
                    session.Close();
                    }

            // The rebuild runs after the session is closed. SetupMetadata must come first because
            // both later calls read the ChartKind and metadata ids it sets.
            if (foundChanges)
                {
                SetupMetadata();
                SetLicenseCounts();
                SetupLabels();
                }
            }

        /// <summary>
        /// Starts from the pie chart and switches to the bar chart only for Concurrent. TeamBased
        /// gets no name text (-1). Named and any unlisted type share the same ids.
        /// </summary>
        private void SetupMetadata()
            {
            ChartKind = LicenseChartKind.PieChart;
            switch (LicenseChartType)
                {
                case LicenseTypeValue.Concurrent:
                    LicenseAdviseMetadataId = 6981;
                    LicenseNameMetadataId = 6978;
                    ChartKind = LicenseChartKind.BarChart;
                    break;
                case LicenseTypeValue.TeamBased:
                    LicenseAdviseMetadataId = 6970;
                    LicenseNameMetadataId = -1;
                    break;
                case LicenseTypeValue.Named:
                default:
                    LicenseAdviseMetadataId = 6977;
                    LicenseNameMetadataId = 6972;
                    break;
                }
            }

        /// <summary>
        /// Both branches remove the status label before adding it again, so it moves to its new
        /// cell. The bar layout puts it at column 1, row 0, spanning two rows with no margin; the
        /// pie layout puts it at column 1, row 1 with a 10-pixel top margin. This method relies on
        /// SetupMetadata and the cached counts already being set.
        /// </summary>
        public void SetLicenseCounts()
            {
            switch (ChartKind)
                {
                case LicenseChartKind.BarChart:
                    AddBarSeriesPoints();
                    tableLayoutPanel1.Controls.Remove(licenseStatusLongLabel);
                    tableLayoutPanel1.Controls.Add(licenseStatusLongLabel, 1, 0);
                    tableLayoutPanel1.SetRowSpan(licenseStatusLongLabel, 2);
                    licenseStatusLongLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    break;
                case LicenseChartKind.PieChart:
                default:
                    AddPieSeriesPoints();
                    tableLayoutPanel1.Controls.Remove(licenseStatusLongLabel);
                    licenseStatusLongLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
                    tableLayoutPanel1.Controls.Add(licenseStatusLongLabel, 1, 1);
                    break;
                }
            }

        /// <summary>
        /// The advise text is always loaded. The name text becomes null when LicenseNameMetadataId
        /// is -1.
        /// </summary>
        private void SetupLabels()
            {
            licenseStatusLongLabel.Text = AdministrationModule.GetMetaString(LicenseAdviseMetadataId);
            licenseNameLabel.Text = LicenseNameMetadataId == -1 ? null : AdministrationModule.GetMetaString(LicenseNameMetadataId);
            }

        /// <summary>
        /// Replaces all chart series with a single series of two slices: allocated (index 0) and
        /// available (index 1). Point labels are hidden. The legend shows each argument with its
        /// raw value rather than a percentage, so allocated 40 and available 60 appear as 40 and
        /// 60, not 40% and 60%. The BeginInit/EndInit pairs batch these changes into one update.
        /// </summary>
        private void AddPieSeriesPoints()
            {
            string allocatedMetadataString = AdministrationModule.GetMetaString(AllocatedLabelMetadataId);
            string availableMetadataString = AdministrationModule.GetMetaString(AvailableLabelMetadataId);

            Series licenseSeries = new Series();
            SeriesPoint allocatedPoint = new SeriesPoint(allocatedMetadataString, new object[] { _allocatedLicenses }, 0);
            SeriesPoint availablePoint = new SeriesPoint(availableMetadataString, new object[] { _availableLicenses }, 1);

            PieSeriesView seriesView = new PieSeriesView();
            PieSeriesLabel seriesLabel = new PieSeriesLabel();
            PiePointOptions pointOptions = new PiePointOptions();
            PiePointOptions legendPointOptions = new PiePointOptions();
            PieSeriesView templateView = new PieSeriesView();

            ((System.ComponentModel.ISupportInitialize)(this.chartControlLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(licenseSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(seriesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(seriesLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(templateView)).BeginInit();

            licenseSeries.Name = "License";
            licenseSeries.Points.AddRange(new SeriesPoint[] {
            allocatedPoint,
            availablePoint});
            licenseSeries.View = seriesView;
            seriesLabel.HiddenSerializableString = "to be serialized";
            seriesLabel.Visible = false;
            licenseSeries.Label = seriesLabel;
            pointOptions.PercentOptions.ValueAsPercent = false;
            pointOptions.HiddenSerializableString = "to be serialized";
            pointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            licenseSeries.PointOptions = pointOptions;
            legendPointOptions.PercentOptions.ValueAsPercent = false;
            legendPointOptions.HiddenSerializableString = "to be serialized";
            legendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            licenseSeries.LegendPointOptions = legendPointOptions;
            licenseSeries.SynchronizePointOptions = false;
            licenseSeries.PointOptionsTypeName = "PiePointOptions";

            // Clears the XY diagram left by the designer or by the bar build, so the pie view is
            // not bound to a diagram built for bar series.
            this.chartControlLicense.Diagram = null;
            
            this.chartControlLicense.Legend.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chartControlLicense.Legend.Border.Color = System.Drawing.SystemColors.ButtonFace;
            this.chartControlLicense.Legend.Visible = true;
            
            this.chartControlLicense.SeriesSerializable = new Series[] {
            licenseSeries};
            this.chartControlLicense.SeriesTemplate.View = templateView;
            this.chartControlLicense.SeriesTemplate.PointOptionsTypeName = "PiePointOptions";

            ((System.ComponentModel.ISupportInitialize)(seriesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(seriesLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(licenseSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(templateView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlLicense)).EndInit();
            }

        /// <summary>
        /// Replaces the series with two single-point bars: allocated and owned (the total count).
        /// Available is not drawn; it shows only as the gap between the bars, so allocated 30 and
        /// total 50 give bars of 30 and 50. Both series take their captions from metadata, and the
        /// legend and point labels are hidden.
        /// </summary>
        private void AddBarSeriesPoints()
            {
            string allocatedMetadataString = AdministrationModule.GetMetaString(AllocatedLabelMetadataId);
            string ownedMetadataString = AdministrationModule.GetMetaString(OwnedLabelMetadataId);

            XYDiagram xyDiagram = new XYDiagram();
            DevExpress.XtraCharts.Series allocatedLicenseSeries = new DevExpress.XtraCharts.Series();
            SeriesPoint allocatedPoint = new SeriesPoint(allocatedMetadataString, new object[] { _allocatedLicenses });
            DevExpress.XtraCharts.Series ownedLicenseSeries = new DevExpress.XtraCharts.Series();
            SeriesPoint ownedPoint = new SeriesPoint(ownedMetadataString, new object[] { _totalLicenses });

            SideBySideBarSeriesLabel labelAllocated = new SideBySideBarSeriesLabel();
            SideBySideBarSeriesLabel labelOwned = new SideBySideBarSeriesLabel();

            ((System.ComponentModel.ISupportInitialize)(this.chartControlLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(allocatedLicenseSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ownedLicenseSeries)).BeginInit();

            xyDiagram.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram.AxisY.Range.SideMarginsEnabled = true;
            this.chartControlLicense.Diagram = xyDiagram;

            // Label Properties - Hide all labels.
            labelAllocated.HiddenSerializableString = "to be serialized";
            labelAllocated.ValueType = SeriesLabelValueType.Value;
            labelAllocated.Visible = false;

            labelOwned.HiddenSerializableString = "to be serialized";
            labelOwned.ValueType = SeriesLabelValueType.Value;
            labelOwned.Visible = false;

            // Allocated Series.
            allocatedLicenseSeries.Label = labelAllocated;
            allocatedLicenseSeries.Name = allocatedMetadataString;
            allocatedLicenseSeries.Points.AddRange(new SeriesPoint[] { allocatedPoint });
            allocatedLicenseSeries.PointOptionsTypeName = "PointOptions";

            // Owned Series.
            ownedLicenseSeries.Label = labelOwned;
            ownedLicenseSeries.Name = ownedMetadataString;
            ownedLicenseSeries.Points.AddRange(new SeriesPoint[] { ownedPoint });
            ownedLicenseSeries.PointOptionsTypeName = "PointOptions";

            this.chartControlLicense.Legend.Visible = false;
            this.chartControlLicense.SeriesSerializable = new Series[] { allocatedLicenseSeries, ownedLicenseSeries };
            this.chartControlLicense.SeriesTemplate.PointOptionsTypeName = "PointOptions";

            ((System.ComponentModel.ISupportInitialize)(xyDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(allocatedLicenseSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ownedLicenseSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlLicense)).EndInit();
            }

        /// <summary>
        /// Disposes the designer components container, if one was created, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            if (disposing && components != null)
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Designer layout. It builds a two-series bar chart with fixed sample points (238 and 62),
        /// a two-entry palette that repeats across series, and sample label texts. All of these
        /// remain until the first RefreshData that finds changes rebuilds the chart. The table
        /// places the name label above the chart in column 0 and the status label in column 1, and
        /// it registers both labels as metadata leaves with id -1.
        /// </summary>
        private void InitializeComponent()
            {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.SolidFillOptions solidFillOptions1 = new DevExpress.XtraCharts.SolidFillOptions();
            DevExpress.XtraCharts.PaletteEntry paletteEntry1 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(76)))), ((int)(((byte)(27))))), System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(118)))), ((int)(((byte)(72))))));
            DevExpress.XtraCharts.PaletteEntry paletteEntry2 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(199)))), ((int)(((byte)(70))))), System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(238)))), ((int)(((byte)(82))))));
            DevExpress.XtraCharts.Palette palette1 = new DevExpress.XtraCharts.Palette("LicensePalette", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            paletteEntry1,
            paletteEntry2});
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("Value", new object[] {
            ((object)(238))});
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("Value", new object[] {
            ((object)(62))});
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.licenseNameLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.licenseStatusLongLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.chartControlLicense = new DevExpress.XtraCharts.ChartControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // licenseNameLabel
            // 
            this.licenseNameLabel.AutoSize = true;
            this.licenseNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseNameLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.licenseNameLabel.IsRequired = false;
            this.licenseNameLabel.Location = new System.Drawing.Point(0, 0);
            this.licenseNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.licenseNameLabel.Name = "licenseNameLabel";
            this.licenseNameLabel.Size = new System.Drawing.Size(180, 13);
            this.licenseNameLabel.TabIndex = 0;
            this.licenseNameLabel.Text = "Named";
            this.licenseNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // licenseStatusLongLabel
            // 
            this.licenseStatusLongLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseStatusLongLabel.IsRequired = false;
            this.licenseStatusLongLabel.Location = new System.Drawing.Point(180, 23);
            this.licenseStatusLongLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.licenseStatusLongLabel.Name = "licenseStatusLongLabel";
            this.licenseStatusLongLabel.Size = new System.Drawing.Size(320, 67);
            this.licenseStatusLongLabel.TabIndex = 2;
            this.licenseStatusLongLabel.Text = "Your available license count is getting low"+
                ". We recommend that you keep at least (60) licenses avail"+
                "able for future use.";
            // 
            // chartControlLicense
            // 
            this.chartControlLicense.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chartControlLicense.BorderOptions.Visible = false;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            this.chartControlLicense.Diagram = xyDiagram1;
            this.chartControlLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlLicense.Legend.Visible = false;
            this.chartControlLicense.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chartControlLicense.Legend.SpacingVertical = 0;
            this.chartControlLicense.Legend.EquallySpacedItems = false;
            this.chartControlLicense.Legend.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            this.chartControlLicense.Legend.FillStyle.Options = solidFillOptions1;
            this.chartControlLicense.Legend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.chartControlLicense.Location = new System.Drawing.Point(0, 13);
            this.chartControlLicense.Margin = new System.Windows.Forms.Padding(0);
            this.chartControlLicense.MinimumSize = new System.Drawing.Size(170, 54);
            this.chartControlLicense.Name = "chartControlLicense";
            this.chartControlLicense.PaletteName = "LicensePalette";
            this.chartControlLicense.PaletteRepository.Add("LicensePalette", palette1);
            series1.Name = "AllocatedSeries";
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1});
            series1.LegendText = "Allocated";
            sideBySideBarSeriesLabel1.Position = DevExpress.XtraCharts.BarSeriesLabelPosition.Inside;
            sideBySideBarSeriesLabel1.HiddenSerializableString = "to be serialized";
            sideBySideBarSeriesLabel1.ValueType = DevExpress.XtraCharts.SeriesLabelValueType.Value;
            series1.Label = sideBySideBarSeriesLabel1;
            pointOptions1.HiddenSerializableString = "to be serialized";
            pointOptions1.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            series1.PointOptions = pointOptions1;
            series1.PointOptionsTypeName = "PointOptions";
            series2.Name = "OwnedSeries";
            series2.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint2});
            series2.LegendText = "Owned";
            sideBySideBarSeriesLabel2.HiddenSerializableString = "to be serialized";
            sideBySideBarSeriesLabel2.Visible = false;
            series2.Label = sideBySideBarSeriesLabel2;
            series2.PointOptionsTypeName = "PointOptions";
            this.chartControlLicense.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.chartControlLicense.SeriesTemplate.PointOptionsTypeName = "PointOptions";
            this.chartControlLicense.Size = new System.Drawing.Size(180, 77);
            this.chartControlLicense.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.licenseNameLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chartControlLicense, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.licenseStatusLongLabel, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(500, 90);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // LicenseChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "licenseNameLabel";
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this.licenseNameLabel;
            metadataLeaf2.ComponentName = "licenseStatusLongLabel";
            metadataLeaf2.Id = -1;
            metadataLeaf2.ThisComponent = this.licenseStatusLongLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.Name = "LicenseChartControl";
            this.Size = new System.Drawing.Size(500, 90);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlLicense)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Installed by the LicenseChartControl constructor. It replaces the chart library's message
    /// for pie values that cannot be drawn with a single space, so an undrawable pie shows nothing
    /// instead of that text.
    /// </summary>
    internal class LicenseChartLocalizer : ChartLocalizer
        {
        private const string EmptyPieIncorrectValue = " ";

        public override string GetLocalizedString(ChartStringId id)
            {
            if (id == ChartStringId.PieIncorrectValue)
                {
                return EmptyPieIncorrectValue;
                }

            // Every other string id keeps the base localizer's text.
            return base.GetLocalizedString( id );
            }
        }

    } // namespace BrariVan.Application.TechnicianClient.AddIn.Administration
