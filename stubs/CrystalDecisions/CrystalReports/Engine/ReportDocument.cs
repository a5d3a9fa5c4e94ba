// Stands in for Crystal Reports' CrystalDecisions.CrystalReports.Engine.ReportDocument, a report
// renderer that can't be had here. It loads a plain report file, takes a filter and parameters,
// and writes the report's title, filter, parameters and records to an export file, a printer or
// a CrystalReportViewer.
//
// Report file format (the ".rpt" files of this stand-in), a small XML document:
//   <report title="Technicians" table="vTechnicians" filter="">
//     <column name="LoginName" heading="Login name" />     (any number; none = every column of the table)
//     <parameter name="StartDate" prompt="Start date" />   (any number)
//   </report>
// title: the report title; table: the table or view the records come from; filter: the initial
// RecordSelectionFormula (optional).
//
// Records: ReportDocument.RecordSource (table, filter) -> DataTable is filled by the framework,
// since stubs don't know the product's data; SetDataSource hands over rows directly instead.
// The filter string is passed through as it is: its syntax is the framework's.
// Members: Load, FileName, IsLoaded, ReportTitle, TableName, RecordSelectionFormula, ParameterFields,
// SetParameterValue, SetDataSource, Refresh, GetRecords, GetColumns, GetReportLines, Export,
// ExportToDisk, PrintToPrinter, SaveAs, Close. CrystalDecisions.Windows.Forms.CrystalReportViewer shows
// a report (ReportSource = document or file path; RefreshReport, PrintReport).
namespace CrystalDecisions.CrystalReports.Engine
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.IO;
	using System.Text;
	using System.Xml;

	using CrystalDecisions.Shared;

	/// <summary>
	/// A report loaded from a report file.
	/// </summary>
	public class ReportDocument : Component
	{
		#region Fields

		/// <summary>
		/// Supplies the records of a report: (table or view name, RecordSelectionFormula) to rows.
		/// </summary>
		public static Func<string, string, DataTable> RecordSource;

		private string _fileName;
		private string _title;
		private string _tableName;
		private readonly List<KeyValuePair<string, string>> _columns = new List<KeyValuePair<string, string>>();
		private readonly List<ParameterField> _parameterFields = new List<ParameterField>();
		private string _recordSelectionFormula = "";
		private DataTable _records;
		private bool _recordsGiven;

		#endregion

		#region Properties

		/// <summary>
		/// The loaded report file, or null.
		/// </summary>
		public string FileName { get { return _fileName; } }

		/// <summary>
		/// True once a report file is loaded.
		/// </summary>
		public bool IsLoaded { get { return _fileName != null; } }

		/// <summary>
		/// The report title.
		/// </summary>
		public string ReportTitle
		{
			get { return _title; }
			set { _title = value; }
		}

		/// <summary>
		/// The table or view the records come from.
		/// </summary>
		public string TableName { get { return _tableName; } }

		/// <summary>
		/// The filter passed to <see cref="RecordSource"/>; setting it selects the records again.
		/// </summary>
		public string RecordSelectionFormula
		{
			get { return _recordSelectionFormula; }
			set
			{
				_recordSelectionFormula = value ?? "";
				Refresh();
			}
		}

		/// <summary>
		/// The parameters the report file declares.
		/// </summary>
		public List<ParameterField> ParameterFields { get { return _parameterFields; } }

		#endregion

		#region Methods

		/// <summary>
		/// Loads a report file.
		/// </summary>
		public void Load(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			XmlElement root = doc.DocumentElement;
			if (root.Name != "report" || root.GetAttribute("table").Length == 0)
			{
				throw new InvalidDataException("Not a report file: " + fileName);
			}

			Close();
			_title = root.GetAttribute("title");
			_tableName = root.GetAttribute("table");
			_recordSelectionFormula = root.GetAttribute("filter");
			foreach (XmlElement column in root.GetElementsByTagName("column"))
			{
				string name = column.GetAttribute("name");
				string heading = column.GetAttribute("heading");
				_columns.Add(new KeyValuePair<string, string>(name, heading.Length > 0 ? heading : name));
			}
			foreach (XmlElement parameter in root.GetElementsByTagName("parameter"))
			{
				_parameterFields.Add(new ParameterField { Name = parameter.GetAttribute("name"), PromptText = parameter.GetAttribute("prompt") });
			}
			_fileName = Path.GetFullPath(fileName);
		}

		/// <summary>
		/// Sets the value of a declared parameter.
		/// </summary>
		public void SetParameterValue(string name, object value)
		{
			ParameterField field = _parameterFields.Find(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
			if (field == null)
			{
				throw new ArgumentException("The report has no parameter " + name, "name");
			}
			field.CurrentValue = value;
		}

		/// <summary>
		/// Uses these rows instead of asking <see cref="RecordSource"/>.
		/// </summary>
		public void SetDataSource(DataTable records)
		{
			_records = records;
			_recordsGiven = records != null;
		}

		/// <summary>
		/// Uses the first table of the data set as the records.
		/// </summary>
		public void SetDataSource(DataSet records)
		{
			SetDataSource(records.Tables.Count > 0 ? records.Tables[0] : null);
		}

		/// <summary>
		/// Drops the selected records so the next use selects them again.
		/// </summary>
		public void Refresh()
		{
			if (!_recordsGiven)
			{
				_records = null;
			}
		}

		/// <summary>
		/// The report's records, selected on first use.
		/// </summary>
		public DataTable GetRecords()
		{
			if (!IsLoaded)
			{
				throw new InvalidOperationException("No report file is loaded.");
			}
			if (_records == null)
			{
				if (RecordSource == null)
				{
					throw new InvalidOperationException("No record source is set for reports.");
				}
				_records = RecordSource(_tableName, _recordSelectionFormula) ?? new DataTable(_tableName);
			}
			return _records;
		}

		/// <summary>
		/// The names and headings of the columns shown.
		/// </summary>
		public List<KeyValuePair<string, string>> GetColumns()
		{
			List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
			DataTable records = GetRecords();
			foreach (KeyValuePair<string, string> column in _columns)
			{
				if (records.Columns.Contains(column.Key))
				{
					columns.Add(column);
				}
			}
			if (_columns.Count == 0)
			{
				foreach (DataColumn column in records.Columns)
				{
					columns.Add(new KeyValuePair<string, string>(column.ColumnName, column.ColumnName));
				}
			}
			return columns;
		}

		/// <summary>
		/// The report as lines of text: title, filter, parameters, headings, one line per record
		/// (values separated by tabs) and the record count.
		/// </summary>
		public List<string> GetReportLines()
		{
			List<string> lines = new List<string>();
			lines.Add(_title);
			if (_recordSelectionFormula.Length > 0)
			{
				lines.Add("Filter: " + _recordSelectionFormula);
			}
			foreach (ParameterField field in _parameterFields)
			{
				lines.Add(field.Name + ": " + Convert.ToString(field.CurrentValue));
			}
			lines.Add("");

			List<KeyValuePair<string, string>> columns = GetColumns();
			lines.Add(string.Join("\t", columns.ConvertAll(c => c.Value)));
			DataTable records = GetRecords();
			foreach (DataRow row in records.Rows)
			{
				lines.Add(string.Join("\t", columns.ConvertAll(c => Convert.ToString(row[c.Key]))));
			}
			lines.Add("");
			lines.Add("Records: " + records.Rows.Count);
			return lines;
		}

		/// <summary>
		/// Exports the report to a disk file.
		/// </summary>
		public void Export(ExportOptions options)
		{
			DiskFileDestinationOptions destination = options.ExportDestinationOptions as DiskFileDestinationOptions;
			if (options.ExportDestinationType != ExportDestinationType.DiskFile || destination == null || string.IsNullOrEmpty(destination.DiskFileName))
			{
				throw new NotSupportedException("Reports can only be exported to a named disk file.");
			}
			ExportToDisk(options.ExportFormatType, destination.DiskFileName);
		}

		/// <summary>
		/// Exports the report to a file in the given format.
		/// </summary>
		public void ExportToDisk(ExportFormatType formatType, string fileName)
		{
			if (formatType == ExportFormatType.CrystalReport)
			{
				SaveAs(fileName);
				return;
			}

			List<string> lines = GetReportLines();
			if (formatType != ExportFormatType.RichText)
			{
				File.WriteAllLines(fileName, lines.ToArray(), Encoding.UTF8);
				return;
			}

			StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
			foreach (string line in lines)
			{
				foreach (char c in line)
				{
					if (c == '\\' || c == '{' || c == '}')
					{
						rtf.Append('\\').Append(c);
					}
					else if (c == '\t')
					{
						rtf.Append(@"\tab ");
					}
					else if (c > 127)
					{
						rtf.Append(@"\u").Append((int)(short)c).Append('?');
					}
					else
					{
						rtf.Append(c);
					}
				}
				rtf.AppendLine(@"\par");
			}
			rtf.Append('}');
			File.WriteAllText(fileName, rtf.ToString(), Encoding.ASCII);
		}

		/// <summary>
		/// Prints the report on the default printer.
		/// </summary>
		public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
		{
			List<string> lines = GetReportLines();
			int next = 0;
			using (PrintDocument document = new PrintDocument())
			using (Font font = new Font(FontFamily.GenericSansSerif, 9))
			{
				document.DocumentName = _title;
				document.PrinterSettings.Copies = (short)Math.Max(1, nCopies);
				document.PrinterSettings.Collate = collated;
				document.PrintPage += delegate(object sender, PrintPageEventArgs e)
				{
					float y = e.MarginBounds.Top;
					float height = font.GetHeight(e.Graphics);
					while (next < lines.Count && y + height <= e.MarginBounds.Bottom)
					{
						e.Graphics.DrawString(lines[next++].Replace("\t", "    "), font, Brushes.Black, e.MarginBounds.Left, y);
						y += height;
					}
					e.HasMorePages = next < lines.Count;
				};
				document.Print();
			}
		}

		/// <summary>
		/// Writes the report file (title, table, filter, columns, parameters) to a new file.
		/// </summary>
		public void SaveAs(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("report");
			doc.AppendChild(root);
			root.SetAttribute("title", _title);
			root.SetAttribute("table", _tableName);
			root.SetAttribute("filter", _recordSelectionFormula);
			foreach (KeyValuePair<string, string> column in _columns)
			{
				XmlElement element = doc.CreateElement("column");
				element.SetAttribute("name", column.Key);
				element.SetAttribute("heading", column.Value);
				root.AppendChild(element);
			}
			foreach (ParameterField field in _parameterFields)
			{
				XmlElement element = doc.CreateElement("parameter");
				element.SetAttribute("name", field.Name);
				element.SetAttribute("prompt", field.PromptText);
				root.AppendChild(element);
			}
			doc.Save(fileName);
		}

		/// <summary>
		/// Unloads the report file.
		/// </summary>
		public void Close()
		{
			_fileName = _title = _tableName = null;
			_recordSelectionFormula = "";
			_columns.Clear();
			_parameterFields.Clear();
			_records = null;
			_recordsGiven = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Close();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
