namespace BrariVan.Business.Administration
{
	using System;
	using System.Collections.Generic;
	using System.DirectoryServices;
	using System.IO;
	using System.Linq;

	using BrariVan.Business.DataAccess.Administration;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.DirectoryImporter;
	using BrariVan.Utility.Common;
	using Stubs.Database;

	/// <summary>The administration service: guided task logs, file attachments and the directory schema.</summary>
	public partial class Administration
	{
		private const int DirectorySampleSize = 100;

		#region Guided tasks

		/// <summary>The guided tasks the technician <paramref name="technicianId"/> completed.</summary>
		public GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId)
		{
			return new GuidedTaskLogCollection(session.Find<GuidedTaskLog>(l => l.Technician != null && l.Technician.Id == technicianId));
		}

		/// <summary>Queues the save of <paramref name="guidedTaskLog"/>; it replaces the technician's log of the same task (one log per task).</summary>
		public void PersistGuidedTaskLog(DBSession session, GuidedTaskLog guidedTaskLog)
		{
			if (guidedTaskLog.Technician != null)
			{
				foreach (GuidedTaskLog log in GetGuidedTaskLogsByTechnicianId(session, guidedTaskLog.Technician.Id))
					if (log.GuidedTaskName == guidedTaskLog.GuidedTaskName && log.Id != guidedTaskLog.Id)
						session.Delete(log);
			}
			session.Save(guidedTaskLog);
		}

		/// <summary>Deletes every guided task log of the technician <paramref name="technicianId"/>, so all tasks show as not done.</summary>
		public void ResetGuidedTaskProgressForTechnician(SecurityCredentials credentials, int technicianId)
		{
			DBSession session = DBSession.OpenNew(credentials);
			try
			{
				using (session = session.Connect())
				{
					foreach (GuidedTaskLog log in GetGuidedTaskLogsByTechnicianId(session, technicianId))
						session.Delete(log);
					session.SaveChanges();
				}
			}
			finally
			{
				session.Close();
			}
		}

		#endregion

		#region File attachments

		/// <summary>Stores <paramref name="content"/> as the file <paramref name="fileName"/> of the object <paramref name="id"/> in <paramref name="repositoryName"/>, replacing a file of that name.</summary>
		public void CreateFileAttachment(byte[] content, string repositoryName, int id, string fileName)
		{
			if (content == null)
				throw new ArgumentNullException("content");
			Record record = FindFileAttachment(repositoryName, id, fileName) ?? new Record();
			record["Repository"] = repositoryName;
			record["OwnerId"] = id;
			record["FileName"] = fileName;
			record["Content"] = content;
			ObjectStore.Current.Save(AdministrationTables.FileAttachment, record);
		}

		/// <summary>The content of the file <paramref name="fileName"/> of the object <paramref name="id"/> in <paramref name="repositoryName"/>.</summary>
		/// <exception cref="FileNotFoundException">No such file is stored.</exception>
		public byte[] GetFileAttachment(string repositoryName, int id, string fileName)
		{
			Record record = FindFileAttachment(repositoryName, id, fileName);
			if (record == null)
				throw new FileNotFoundException(string.Format("{0} has no file {1} for {2}.", repositoryName, fileName, id), fileName);
			return record.GetValue<byte[]>("Content");
		}

		/// <summary>Deletes the file <paramref name="fileName"/> of the object <paramref name="id"/> in <paramref name="repositoryName"/> (if stored).</summary>
		public void DeleteFileAttachment(string repositoryName, int id, string fileName)
		{
			Record record = FindFileAttachment(repositoryName, id, fileName);
			if (record != null)
				ObjectStore.Current.Delete(AdministrationTables.FileAttachment, record.Id);
		}

		private static Record FindFileAttachment(string repositoryName, int id, string fileName)
		{
			return ObjectStore.Current.Select(AdministrationTables.FileAttachment, r => r.GetValue<int>("OwnerId") == id
				&& SameText(r.GetValue<string>("Repository"), repositoryName)
				&& SameText(r.GetValue<string>("FileName"), fileName)).FirstOrDefault();
		}

		#endregion

		#region Directory

		/// <summary>
		/// The attribute names the directory <paramref name="location"/> holds for its user objects
		/// (read from up to 100 of them), sorted.
		/// </summary>
		public StringList FetchDirectorySchema(DirectoryLocation location)
		{
			string path = location.Location;
			if (path.IndexOf("://", StringComparison.Ordinal) < 0)
				path = "LDAP://" + path;
			SortedSet<string> names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
			using (DirectoryEntry root = location.UseAnonymousAuthentication || string.IsNullOrEmpty(location.UserName)
				? new DirectoryEntry(path, null, null, AuthenticationTypes.Anonymous)
				: new DirectoryEntry(path, location.UserName, location.DecryptedPassword, AuthenticationTypes.None))
			using (DirectorySearcher searcher = new DirectorySearcher(root, "(objectClass=" + location.GetUserObjectClass() + ")"))
			{
				searcher.SizeLimit = DirectorySampleSize;
				using (SearchResultCollection results = searcher.FindAll())
					foreach (SearchResult result in results)
						foreach (string name in result.Properties.PropertyNames)
							if (!string.Equals(name, "adspath", StringComparison.OrdinalIgnoreCase))
								names.Add(name);
			}
			return new StringList(names);
		}

		#endregion
	}
}
