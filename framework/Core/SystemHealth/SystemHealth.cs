namespace BrariVan.Core.SystemHealth
{
	using System;
	using System.Collections.Generic;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using Stubs.Database;

	/// <summary>
	/// The monitored health items (table "vHealthItem": HealthItemId, HealthItemName, HealthStatusId,
	/// SupportArticleURL, …): enabling and disabling them and finding their support articles.
	/// </summary>
	public class SystemHealth : IDisposable
	{
		#region Fields

		/// <summary>The table of the health items.</summary>
		public const string TableName = "vHealthItem";

		private bool _disposed;

		#endregion

		/// <summary>Use <see cref="SystemHealthFactory.GetInstance"/>.</summary>
		internal SystemHealth(SecurityCredentials credentials)
		{
			Credentials = credentials;
		}

		/// <summary>The credentials the interface was created for.</summary>
		public SecurityCredentials Credentials { get; private set; }

		/// <summary>The address of the support article of the health item <paramref name="healthItemName"/>, or null.</summary>
		public string GetHealthItemSupportArticleUrl(string healthItemName)
		{
			CheckNotDisposed();
			List<Record> found = ObjectStore.Current.Select(TableName, r => string.Equals(r.GetValue<string>("HealthItemName"), healthItemName, StringComparison.OrdinalIgnoreCase));
			return found.Count == 0 ? null : found[0].GetValue<string>("SupportArticleURL");
		}

		/// <summary>Stops monitoring the item <paramref name="healthItemId"/>.</summary>
		public void DisableHealthItem(DBSession session, int healthItemId)
		{
			SetStatus(session, healthItemId, HealthStatusType.Disabled);
		}

		/// <summary>Monitors the item <paramref name="healthItemId"/> again; it counts as healthy until the next cycle checks it.</summary>
		public void EnableHealthItem(DBSession session, int healthItemId)
		{
			SetStatus(session, healthItemId, HealthStatusType.Healthy);
		}

		private void SetStatus(DBSession session, int healthItemId, HealthStatusType status)
		{
			CheckNotDisposed();
			ObjectStore store = session == null ? ObjectStore.Current : session.Store;
			List<Record> found = store.Select(TableName, r => r.GetValue<int>("HealthItemId", r.Id) == healthItemId);
			if (found.Count == 0)
				throw new ArgumentException("There is no health item " + healthItemId + ".", "healthItemId");
			Record record = found[0];
			record["HealthStatusId"] = (int)status;
			record["HealthStatusDescr"] = status == HealthStatusType.Disabled ? "Disabled" : "Healthy";
			store.Update(TableName, record);
		}

		/// <summary>Ends the use of the interface.</summary>
		public void Dispose()
		{
			_disposed = true;
		}

		private void CheckNotDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().Name);
		}
	}
}
