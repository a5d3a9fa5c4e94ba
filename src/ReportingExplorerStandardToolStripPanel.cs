/*
 * Builds a toolbar panel whose buttons act on a ReportingExplorer passed in at construction. The
 * constructor keeps the explorer, lets the designer code build the strip, then registers five
 * report buttons as observers under named commands in the explorer's ExplorerCommandObservers. It
 * also routes all six buttons' Click events to the explorer's handlers. Dispose undoes both
 * registrations with the same keys and handlers before dropping the explorer reference.
 */
using System;

using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	internal partial class ReportingExplorerStandardToolStripPanel : BrariVanToolStripPanel
	{
		/// <summary>
		/// Read by both setup methods and by Dispose, so it must stay set until both
		/// unregistrations have run.
		/// </summary>
		ReportingExplorer _reportingExplorer = null;
		#region Class Constructor
		internal ReportingExplorerStandardToolStripPanel(ReportingExplorer reportingExplorer)
		{
			// Assigned first because SetUpCommands and SetUpEventHandlers dereference it as soon
			// as the buttons exist.
			_reportingExplorer = reportingExplorer;

			InitializeComponent();

			SetUpCommands(true);
			SetUpEventHandlers(true);
		}
		/// <summary>
		/// Passing true adds and false removes the same five buttons under the same keys; the help
		/// button gets no command entry.
		/// </summary>
		private void SetUpCommands(Boolean doAdd)
		{
			if (doAdd)
			{
				_reportingExplorer.ExplorerCommandObservers["PreviewReport"].Add(previewReportToolStripButton);
				_reportingExplorer.ExplorerCommandObservers["DeleteReport"].Add(deleteReportToolStripButton);
				_reportingExplorer.ExplorerCommandObservers["PrintReport"].Add(printReportToolStripButton);
				_reportingExplorer.ExplorerCommandObservers["ImportReport"].Add(importReportToolStripButton);
				_reportingExplorer.ExplorerCommandObservers["ExportReport"].Add(exportReportToolStripButton);
			}
			else
			{
				_reportingExplorer.ExplorerCommandObservers["PreviewReport"].Remove(this.previewReportToolStripButton);
				_reportingExplorer.ExplorerCommandObservers["DeleteReport"].Remove(this.deleteReportToolStripButton);
				_reportingExplorer.ExplorerCommandObservers["PrintReport"].Remove(this.printReportToolStripButton);
				_reportingExplorer.ExplorerCommandObservers["ImportReport"].Remove(this.importReportToolStripButton);
				_reportingExplorer.ExplorerCommandObservers["ExportReport"].Remove(this.exportReportToolStripButton);
			}
		}
		/// <summary>
		/// Removal builds new delegates, which still detach the old ones because delegates for the
		/// same target and method compare equal.
		/// </summary>
		private void SetUpEventHandlers(Boolean doAdd)
		{
			if (doAdd)
			{
				previewReportToolStripButton.Click += new EventHandler(_reportingExplorer.OnPreviewReport);
				deleteReportToolStripButton.Click += new EventHandler(_reportingExplorer.OnDeleteReport);
				printReportToolStripButton.Click += new EventHandler(_reportingExplorer.OnPrintReport);
				importReportToolStripButton.Click += new EventHandler(_reportingExplorer.OnImportReport);
				exportReportToolStripButton.Click += new EventHandler(_reportingExplorer.OnExportReport);
				helpToolStripButton.Click += new System.EventHandler(_reportingExplorer.OnHelp);
			}
			else
			{
				previewReportToolStripButton.Click -= new EventHandler(_reportingExplorer.OnPreviewReport);
				deleteReportToolStripButton.Click -= new EventHandler(_reportingExplorer.OnDeleteReport);
				printReportToolStripButton.Click -= new EventHandler(_reportingExplorer.OnPrintReport);
				importReportToolStripButton.Click -= new EventHandler(_reportingExplorer.OnImportReport);
				exportReportToolStripButton.Click -= new EventHandler(_reportingExplorer.OnExportReport);
				helpToolStripButton.Click -= new System.EventHandler(_reportingExplorer.OnHelp);
			}
		}
		#endregion

		#region Class Method Implementations
		/// <summary>
		/// Hands the strip built in InitializeComponent to the base panel type.
		/// </summary>
		public override BrariVanToolStrip ToolStrip { get { return this.reportingToolStrip; } }
		#endregion

		#region BrariVanExplorer Method Implementations
		public void Dispose()
		{
			CleanupPanelResources();

			// Unregistering runs before the explorer is set to null, since both calls read
			// _reportingExplorer.
			this.SetUpCommands(false);

			this.SetUpEventHandlers(false);

			_reportingExplorer = null;

			base.Dispose();
		}
		#endregion

	}
}
