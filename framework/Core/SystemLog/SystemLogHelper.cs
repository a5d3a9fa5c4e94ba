namespace BrariVan.Core.SystemLog
{
	using System;
	using System.Globalization;
	using BrariVan.Core.BOM.SystemLog;
	using BrariVan.Core.Localization;
	using Stubs.Database;

	/// <summary>
	/// Writes and purges the entries of the system log (table "vSystemLog", which the system log
	/// grids read): one record per entry with its context, event type, time and localised texts.
	/// </summary>
	public static class SystemLogHelper
	{
		#region Fields

		/// <summary>The table of the system log entries.</summary>
		public const string TableName = "vSystemLog";

		#endregion

		#region Create

		/// <summary>
		/// Logs an entry whose summary and details are the texts of the metadata ids; the details
		/// text is formatted with <paramref name="detailsArguments"/>. Returns the entry's id.
		/// </summary>
		public static int Create(Context context, EventType eventType, int summaryMetadataId, int detailsMetadataId, params string[] detailsArguments)
		{
			return Create(context, eventType, summaryMetadataId, detailsMetadataId, detailsArguments, null);
		}

		/// <summary>
		/// Logs an entry as <see cref="Create(Context, EventType, int, int, string[])"/> does; the
		/// exception, when given, is added to the entry's details.
		/// </summary>
		public static int Create(Context context, EventType eventType, int summaryMetadataId, int detailsMetadataId, string[] detailsArguments, Exception exception)
		{
			string summary = Localize(summaryMetadataId, null);
			string details = Localize(detailsMetadataId, detailsArguments);
			return Write(context, eventType, summaryMetadataId, summary, details, exception == null ? null : exception.ToString());
		}

		/// <summary>Logs an entry with the given texts. Returns the entry's id.</summary>
		public static int Create(Context context, EventType eventType, string summary, string details)
		{
			return Write(context, eventType, -1, summary, details, null);
		}

		private static int Write(Context context, EventType eventType, int summaryMetadataId, string summary, string details, string exceptionText)
		{
			Record record = new Record();
			record["SystemLogContextId"] = (int)context;
			record["SystemLogContextName"] = context.ToString();
			record["SystemLogEventTypeId"] = (int)eventType;
			record["SystemLogEventTypeName"] = eventType.ToString();
			record["CreateDate"] = DateTime.Now;
			record["UIFieldId"] = summaryMetadataId;
			record["messageLocalSubst"] = summary ?? string.Empty;
			record["detailsMessageLocalSubst"] = details ?? string.Empty;
			record["Details"] = exceptionText == null ? details ?? string.Empty : (details + Environment.NewLine + exceptionText).Trim();
			ObjectStore store = ObjectStore.Current;
			int id = store.Insert(TableName, record);
			record["SystemLogId"] = id;
			store.Update(TableName, record);
			return id;
		}

		private static string Localize(int metadataId, string[] arguments)
		{
			string text = metadataId == -1 ? string.Empty : Localizer.GetText(metadataId);
			if (arguments != null && arguments.Length > 0)
			{
				try
				{
					text = string.Format(CultureInfo.CurrentCulture, text, arguments);
				}
				catch (FormatException)
				{
					text = text + " " + string.Join(", ", arguments);
				}
			}
			return text;
		}

		#endregion

		#region Purge

		/// <summary>Removes every entry of <paramref name="context"/>; returns how many were removed.</summary>
		public static int Purge(Context context)
		{
			ObjectStore store = ObjectStore.Current;
			int removed = 0;
			foreach (Record record in store.Select(TableName, r => r.GetValue<int>("SystemLogContextId") == (int)context))
			{
				if (store.Delete(TableName, record.Id))
					removed++;
			}
			return removed;
		}

		#endregion
	}
}
