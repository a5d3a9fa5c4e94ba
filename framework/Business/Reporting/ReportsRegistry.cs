namespace BrariVan.Business.Reporting
{
	using System;

	using Stubs.Database;

	/// <summary>
	/// The reports the technician can run, loaded from the store by <see cref="Reporting.CreateReportsRegistry"/>.
	/// Adding or removing with <c>persist</c> true also stores the change.
	/// </summary>
	public class ReportsRegistry : ReportConfigCollection, IDisposable
	{
		/// <summary>Adds <paramref name="config"/>, replacing a report of the same key; stores it when <paramref name="persist"/>.</summary>
		public void Add(IReportConfig config, bool persist)
		{
			if (config == null)
				throw new ArgumentNullException("config");
			if (Contains(config.ReportKey))
				Remove(config.ReportKey);
			Add(config);
			ReportConfig stored = config as ReportConfig;
			if (persist && stored != null)
			{
				Record record = stored.ToRecord();
				Record existing = Find(config.ReportKey);
				record.Id = existing == null ? 0 : existing.Id;
				ObjectStore.Current.Save(ReportConfig.TableName, record);
			}
		}

		/// <summary>Removes the report <paramref name="key"/>; deletes it from the store when <paramref name="persist"/>.</summary>
		public bool Remove(string key, bool persist)
		{
			bool removed = Remove(key);
			Record existing = persist ? Find(key) : null;
			if (existing != null)
				ObjectStore.Current.Delete(ReportConfig.TableName, existing.Id);
			return removed || existing != null;
		}

		/// <summary>Releases the report documents of the reports.</summary>
		public void Dispose()
		{
			foreach (IReportConfig config in this)
			{
				IDisposable document = config.ReportDocument as IDisposable;
				if (document != null)
					document.Dispose();
				config.ReportDocument = null;
			}
		}

		private static Record Find(string key)
		{
			return ObjectStore.Current.Select(ReportConfig.TableName, r => string.Equals(r.GetValue<string>("Key"), key, StringComparison.OrdinalIgnoreCase)).Find(r => true);
		}
	}
}
