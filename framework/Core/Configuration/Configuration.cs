namespace BrariVan.Core.Configuration
{
	using System;

	/// <summary>
	/// The configuration service: manages the client's cached copies of the configuration sections
	/// and answers questions about the server's settings.
	/// </summary>
	public class Configuration : IDisposable
	{
		#region Fields

		private bool _disposed;

		#endregion

		/// <summary>Use <see cref="ConfigurationFactory.GetInstance()"/>.</summary>
		internal Configuration()
		{
		}

		/// <summary>Drops the client's cached copy of the section <paramref name="locator"/>, so the next read gets the stored one.</summary>
		public void ResetClientCacheChecksum(ConfigurationLocator locator)
		{
			CheckNotDisposed();
			if (locator == null)
				throw new ArgumentNullException("locator");
			ConfigurationStore.Reset(locator.Key);
		}

		/// <summary>Drops every cached configuration section of the client.</summary>
		public void ResetAllClientCacheChecksums()
		{
			CheckNotDisposed();
			ConfigurationStore.ResetAll();
		}

		/// <summary>The display name of the time zone of the server, which is this machine.</summary>
		public string GetBrariVanServerTimeZoneName()
		{
			CheckNotDisposed();
			TimeZoneInfo zone = TimeZoneInfo.Local;
			return string.IsNullOrEmpty(zone.DisplayName) ? zone.Id : zone.DisplayName;
		}

		/// <summary>Ends the use of the service.</summary>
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
