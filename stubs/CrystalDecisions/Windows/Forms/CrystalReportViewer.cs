// Stands in for Crystal Reports' CrystalDecisions.Windows.Forms.CrystalReportViewer, the report
// preview control: it shows the title, filter and records of a ReportDocument in a grid and prints it.
namespace CrystalDecisions.Windows.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Windows.Forms;

	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// Shows a report.
	/// </summary>
	public class CrystalReportViewer : UserControl
	{
		#region Fields

		private readonly Label _headerLabel = new Label();
		private readonly DataGridView _grid = new DataGridView();
		private object _reportSource;

		#endregion

		public CrystalReportViewer()
		{
			_headerLabel.Dock = DockStyle.Top;
			_headerLabel.AutoSize = true;
			_headerLabel.Padding = new Padding(4);
			_grid.Dock = DockStyle.Fill;
			_grid.ReadOnly = true;
			_grid.AllowUserToAddRows = false;
			_grid.AllowUserToDeleteRows = false;
			_grid.AutoGenerateColumns = false;
			Controls.Add(_grid);
			Controls.Add(_headerLabel);
		}

		#region Properties

		/// <summary>
		/// The report shown: a <see cref="ReportDocument"/> or the path of a report file.
		/// </summary>
		public object ReportSource
		{
			get { return _reportSource; }
			set
			{
				_reportSource = value;
				RefreshReport();
			}
		}

		private ReportDocument Document
		{
			get
			{
				ReportDocument document = _reportSource as ReportDocument;
				string fileName = _reportSource as string;
				if (document == null && !string.IsNullOrEmpty(fileName))
				{
					document = new ReportDocument();
					document.Load(fileName);
					_reportSource = document;
				}
				return document;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Selects the records again and shows them.
		/// </summary>
		public void RefreshReport()
		{
			_grid.DataSource = null;
			_grid.Columns.Clear();
			ReportDocument document = Document;
			if (document == null)
			{
				_headerLabel.Text = "";
				return;
			}

			document.Refresh();
			_headerLabel.Text = document.ReportTitle
				+ (document.RecordSelectionFormula.Length > 0 ? Environment.NewLine + "Filter: " + document.RecordSelectionFormula : "");
			foreach (KeyValuePair<string, string> column in document.GetColumns())
			{
				_grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = column.Key, HeaderText = column.Value });
			}
			_grid.DataSource = document.GetRecords();
		}

		/// <summary>
		/// Prints the report shown on the default printer.
		/// </summary>
		public void PrintReport()
		{
			ReportDocument document = Document;
			if (document != null)
			{
				document.PrintToPrinter(1, false, 0, 0);
			}
		}

		#endregion
	}
}
