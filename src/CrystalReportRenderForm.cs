using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Reporting;
using CrystalDecisions.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Window that renders one report in a Crystal report viewer. The preview command shows it;
    /// the print command prints through its <see cref="ReportViewer"/> without showing it.
    /// </summary>
    public class CrystalReportRenderForm : BrariVanForm
    {
        #region Fields

        private readonly IReportConfig _reportConfig;
        private CrystalReportViewer _reportViewer;

        #endregion

        #region Constructors

        /// <summary>
        /// Loads the report document of <paramref name="reportConfig"/> (initializing it on first
        /// use, refreshing it otherwise) and hands it to the viewer.
        /// </summary>
        /// <exception cref="ReportInitializationException">The report could not be loaded.</exception>
        public CrystalReportRenderForm(IReportConfig reportConfig)
        {
            if (reportConfig == null)
            {
                throw new ArgumentNullException("reportConfig");
            }
            _reportConfig = reportConfig;
            InitializeComponent();
            Text = reportConfig.Title;

            if (!reportConfig.IsInitialized)
            {
                using (Reporting reporting = ReportingFactory.GetInstance(TDE.Credentials))
                {
                    reporting.InitializeReportDocument(reportConfig, TDE.Credentials.Token);
                }
            }
            else
            {
                reportConfig.RefreshReport();
            }
            _reportViewer.ReportSource = reportConfig.ReportDocument;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The viewer showing the report.
        /// </summary>
        public CrystalReportViewer ReportViewer
        {
            get { return _reportViewer; }
        }

        /// <summary>
        /// The report rendered.
        /// </summary>
        public IReportConfig ReportConfig
        {
            get { return _reportConfig; }
        }

        #endregion

        private void InitializeComponent()
        {
            this._reportViewer = new CrystalReportViewer();
            this.SuspendLayout();
            this._reportViewer.Dock = DockStyle.Fill;
            this._reportViewer.Name = "_reportViewer";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this._reportViewer);
            this.Icon = Properties.Resources.PreviewReportWindowIcon;
            this.Name = "CrystalReportRenderForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
