namespace BrariVan.Core.SessionManagement
{
	using System;
	using BrariVan.Core.BOM.TSO;
	using BrariVan.Core.ClientSession;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// The technicians' client sessions, one <see cref="UserSessionInfo"/> record each: opened when
	/// a technician signs in, closed when the client ends or an administrator disconnects him.
	/// </summary>
	public class SessionManagement : IDisposable
	{
		internal SessionManagement()
		{
		}

		/// <summary>Records a session of the signed-in technician on this computer and returns it.</summary>
		public TechnicianSession OpenSession(SecurityCredentials credentials, string encryptedPassword)
		{
			UserSessionInfo session = new UserSessionInfo
			{
				TechnicianId = credentials.TechnicianId,
				ComputerName = Environment.MachineName,
				LoginTime = DateTime.Now
			};
			Run(credentials, db => db.Save(session));
			return new TechnicianSession(new SessionIdentifier(session.Id), credentials, encryptedPassword);
		}

		/// <summary>True when the technician has an open session.</summary>
		public bool IsTechnicianLoggedIn(int technicianId)
		{
			bool loggedIn = false;
			Run(null, db => loggedIn = db.Find<UserSessionInfo>(s => s.TechnicianId == technicianId).Count > 0);
			return loggedIn;
		}

		/// <summary>Closes every session of the technician.</summary>
		public void CloseSession(SecurityCredentials credentials, int technicianId)
		{
			Run(credentials, db =>
			{
				foreach (UserSessionInfo session in db.Find<UserSessionInfo>(s => s.TechnicianId == technicianId))
					db.Delete(session);
			});
		}

		/// <summary>Closes one session, e.g. when the client ends.</summary>
		public void CloseSession(SessionIdentifier identifier)
		{
			if (identifier != null)
				Run(null, db => db.Delete<UserSessionInfo>(identifier.Id));
		}

		private static void Run(SecurityCredentials credentials, Action<DBSession> work)
		{
			DBSession session = DBSession.OpenNew(credentials);
			try
			{
				using (session.Connect())
				{
					work(session);
					session.SaveChanges();
				}
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>Releases the service.</summary>
		public void Dispose()
		{
		}
	}
}
