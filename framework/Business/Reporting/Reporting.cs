namespace BrariVan.Business.Reporting
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;

	using BrariVan.Business.Reporting.Logging;
	using BrariVan.Core.BOM.Reporting;
	using BrariVan.Utility.Common.Logging;
	using BrariVan.Core.DataAccess;
	using CrystalDecisions.CrystalReports.Engine;
	using Stubs.Database;

	/// <summary>
	/// The reporting service: the reports registry, the report files (kept in the store, table
	/// "ReportFile": key, source, content) and the report schedules.
	/// </summary>
	public class Reporting : IDisposable
	{
		#region Fields

		private const string ReportFileTable = "ReportFile";
		private const string ReportFileExtension = ".rpt";

		#endregion

		static Reporting()
		{
			// Report documents select their records from the store.
			CrystalDecisions.CrystalReports.Engine.ReportDocument.RecordSource = (table, formula) =>
				new System.Data.DataView(ObjectStore.Current.GetDataTable(table), formula, null, System.Data.DataViewRowState.CurrentRows).ToTable(table);
		}

		/// <summary>Creates the service (<see cref="ReportingFactory"/>).</summary>
		internal Reporting()
		{
		}

		#region Registry

		/// <summary>
		/// Loads the reports registry from the store; a store without reports gets the standard reports first.
		/// </summary>
		public ReportsRegistry CreateReportsRegistry()
		{
			ObjectStore store = ObjectStore.Current;
			if (store.Select(ReportConfig.TableName).Count == 0)
			{
				foreach (string[] definition in StandardReports.Definitions)
				{
					ReportConfig config = new ReportConfig(ReportType.Standard, ReportSource.Permanent, definition[0], definition[1], definition[2]) { SupportsGridFilter = true };
					store.Insert(ReportConfig.TableName, config.ToRecord());
					AddReport(definition[0], ReportSource.Permanent, StandardReports.CreateReportFile(definition));
				}
			}
			ReportsRegistry registry = new ReportsRegistry();
			foreach (Record record in store.Select(ReportConfig.TableName))
				registry.Add(ReportConfig.FromRecord(record), false);
			return registry;
		}

		/// <summary>Creates the configuration of a report whose document is loaded; its key is the document's file name.</summary>
		public IReportConfig CreateReportConfig(ReportType reportType, ReportSource reportSource, ReportDocument reportDocument, string title, string owner)
		{
			if (reportDocument == null)
				throw new ArgumentNullException("reportDocument");
			return new ReportConfig(reportType, reportSource, Path.GetFileName(reportDocument.FileName), title, owner) { ReportDocument = reportDocument, SupportsGridFilter = true };
		}

		/// <summary>Creates the configuration of the report <paramref name="key"/>.</summary>
		public IReportConfig CreateReportConfig(ReportType reportType, ReportSource reportSource, string key, string title, string owner)
		{
			return new ReportConfig(reportType, reportSource, key, title, owner);
		}

		#endregion

		#region Report files

		/// <summary>True if <paramref name="fileName"/> names a report file; <paramref name="filterText"/> is the accepted pattern.</summary>
		public bool IsValidReportFileName(string fileName, out string filterText)
		{
			filterText = "*" + ReportFileExtension;
			return string.Equals(Path.GetExtension(fileName), ReportFileExtension, StringComparison.OrdinalIgnoreCase)
				&& Path.GetFileNameWithoutExtension(fileName).Length > 0;
		}

		/// <summary>Stores the report file <paramref name="content"/> under the file name of <paramref name="key"/> and <paramref name="source"/>, replacing a stored one.</summary>
		public void AddReport(string key, ReportSource source, byte[] content)
		{
			if (content == null || content.Length == 0)
				throw new ArgumentException("The report file is empty.", "content");
			key = Path.GetFileName(key);
			Record record = FindReportFile(key, source) ?? new Record();
			record["Key"] = key;
			record["Source"] = source.ToString();
			record["Content"] = content;
			ObjectStore.Current.Save(ReportFileTable, record);
		}

		/// <summary>Deletes the stored report file <paramref name="key"/> of <paramref name="source"/>.</summary>
		public void DeleteReport(string key, ReportSource source)
		{
			Record record = FindReportFile(Path.GetFileName(key), source);
			if (record != null)
				ObjectStore.Current.Delete(ReportFileTable, record.Id);
		}

		/// <summary>Writes the report file <paramref name="key"/> (of <paramref name="source"/>, else of any source) to <paramref name="fileName"/>.</summary>
		public void SaveReportToFile(string key, ReportSource source, string fileName)
		{
			File.WriteAllBytes(fileName, GetReportFile(key, source));
		}

		/// <summary>
		/// Loads the report's file into a new report document with the report's filters and sorting applied.
		/// </summary>
		/// <exception cref="ReportInitializationException">The report file is missing or unreadable.</exception>
		public void InitializeReportDocument(IReportConfig reportConfig, string token)
		{
			Stopwatch stopwatch = new Stopwatch();
			ReportDocument document = LoadDocument(reportConfig);
			IDisposable old = reportConfig.ReportDocument as IDisposable;
			if (old != null && !ReferenceEquals(old, document))
				old.Dispose();
			reportConfig.ReportDocument = document;
			reportConfig.RefreshReport();
			ReportLog.Initialized(reportConfig.ReportKey, stopwatch);
		}

		/// <summary>The number of parameters the report asks for.</summary>
		public int GetReportParameterCount(IReportConfig reportConfig, bool includeHidden)
		{
			ReportDocument document = reportConfig.ReportDocument as ReportDocument;
			if (document != null && document.IsLoaded)
				return document.ParameterFields.Count;
			using (document = LoadDocument(reportConfig))
				return document.ParameterFields.Count;
		}

		private ReportDocument LoadDocument(IReportConfig reportConfig)
		{
			string path = Path.Combine(Path.GetTempPath(), "BrariVanReports", Guid.NewGuid().ToString("N"));
			try
			{
				Directory.CreateDirectory(path);
				path = Path.Combine(path, Path.GetFileName(reportConfig.ReportKey));
				File.WriteAllBytes(path, GetReportFile(reportConfig.ReportKey, reportConfig.ReportSource));
				ReportDocument document = new ReportDocument();
				document.Load(path);
				return document;
			}
			catch (Exception exception)
			{
				throw new ReportInitializationException(reportConfig.ReportKey, exception);
			}
		}

		private static byte[] GetReportFile(string key, ReportSource source)
		{
			key = Path.GetFileName(key);
			Record record = FindReportFile(key, source)
				?? ObjectStore.Current.Select(ReportFileTable, r => string.Equals(r.GetValue<string>("Key"), key, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
			if (record == null)
				throw new FileNotFoundException("The report " + key + " is not stored.", key);
			return record.GetValue<byte[]>("Content");
		}

		private static Record FindReportFile(string key, ReportSource source)
		{
			return ObjectStore.Current.Select(ReportFileTable, r => string.Equals(r.GetValue<string>("Key"), key, StringComparison.OrdinalIgnoreCase)
				&& r.GetValue<string>("Source") == source.ToString()).FirstOrDefault();
		}

		#endregion

		#region Report schedules

		/// <summary>Queues the save of <paramref name="reportSchedule"/> in <paramref name="session"/>.</summary>
		public void PersistReportSchedule(DBSession session, ReportSchedule reportSchedule)
		{
			session.Save(reportSchedule);
		}

		/// <summary>The report schedule with the id <paramref name="id"/>, or null.</summary>
		public ReportSchedule GetReportSchedule(DBSession session, object id)
		{
			return session.Get<ReportSchedule>(Convert.ToInt32(id));
		}

		/// <summary>Queues the delete of <paramref name="reportSchedule"/>.</summary>
		public void DeleteReportSchedule(DBSession session, ReportSchedule reportSchedule)
		{
			session.Delete(reportSchedule);
		}

		#endregion

		/// <summary>Releases the service.</summary>
		public void Dispose()
		{
		}
	}
}
