namespace BrariVan.Business.Administration
{
	using System;
	using System.Linq;

	using BrariVan.Core.BOM;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.Licensing;

	/// <summary>The administration service: technicians and licences.</summary>
	public partial class Administration
	{
		#region Technicians

		/// <summary>The technician with the id <paramref name="id"/>, or null.</summary>
		public Technician GetTechnician(DBSession session, object id)
		{
			return GetById<Technician>(session, id);
		}

		/// <summary>The technician whose login is <paramref name="login"/>, or null.</summary>
		public Technician GetTechnicianByLogin(DBSession session, string login)
		{
			return session.Find<Technician>(t => SameText(t.Login, login)).FirstOrDefault();
		}

		/// <summary>The technician's info, or null.</summary>
		public TechnicianInfo GetTechnicianInfo(DBSession session, int id)
		{
			return session.Get<TechnicianInfo>(id);
		}

		/// <summary>The technician <paramref name="info"/> describes.</summary>
		public Technician Convert(DBSession session, TechnicianInfo info)
		{
			return ToEntity<Technician>(session, info);
		}

		/// <summary>
		/// Gives <paramref name="technician"/> the licence type <paramref name="licenseType"/>
		/// (<see cref="LicenseTypeValue.Current"/> keeps it) and queues its save.
		/// </summary>
		/// <exception cref="LicenseUnavailableException">No licence of that type is free.</exception>
		public void PersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseType)
		{
			if (licenseType != LicenseTypeValue.Current && licenseType != GetLicenseType(technician))
			{
				if (!IsTechnicianLicenseAvailable(session, technician, licenseType))
					throw new LicenseUnavailableException(string.Format("No {0} licence is available for {1}.", licenseType, technician.Name));
				SetLicenseType(session, technician, licenseType);
			}
			session.Save(technician);
		}

		/// <summary>Queues the delete of <paramref name="technician"/>.</summary>
		public void DeleteTechnician(DBSession session, Technician technician)
		{
			session.Delete(technician);
		}

		/// <summary>True if a technician other than <paramref name="id"/> is named <paramref name="name"/>.</summary>
		public bool IsDuplicateTechnicianName(string name, int id)
		{
			return IsDuplicate<Technician>(t => t.Name, name, id);
		}

		/// <summary>True if a technician other than <paramref name="id"/> signs in as <paramref name="login"/>.</summary>
		public bool IsDuplicateTechnicianLogin(string login, int id)
		{
			return !string.IsNullOrEmpty(login) && IsDuplicate<Technician>(t => t.Login, login, id);
		}

		/// <summary>Every technician, inactive ones too.</summary>
		public TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials)
		{
			return Read(credentials, s => new TechnicianInfoCollection(s.Find<TechnicianInfo>()));
		}

		/// <summary>The technicians that have an e-mail address.</summary>
		public TechnicianCollection FindTechniciansWithEmail(DBSession session)
		{
			return new TechnicianCollection(session.Find<Technician>(t => t.Email != null && !string.IsNullOrEmpty(t.Email.Address)));
		}

		/// <summary>
		/// Gives the technicians <paramref name="technicianIds"/> the licence type <paramref name="licenseType"/>
		/// and writes the change. Technicians for whom no licence is left go to <paramref name="notEnoughLicenses"/>,
		/// those that are not found to <paramref name="failed"/>.
		/// </summary>
		public void ChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue licenseType,
			ref IdCollection notEnoughLicenses, ref IdCollection failed)
		{
			foreach (int id in technicianIds)
			{
				Technician technician = session.Get<Technician>(id);
				if (technician == null)
					failed.Add(id);
				else if (licenseType == LicenseTypeValue.None || IsTechnicianLicenseAvailable(session, technician, licenseType))
				{
					SetLicenseType(session, technician, licenseType);
					session.Save(technician);
				}
				else
					notEnoughLicenses.Add(id);
			}
			session.SaveChanges();
		}

		#endregion

		#region Licences

		/// <summary>The quantity of <paramref name="licenseType"/> licences the licence grants.</summary>
		public int GetTotalLicenseCount(LicenseTypeValue licenseType)
		{
			LicenseItemName item;
			switch (licenseType)
			{
				case LicenseTypeValue.Named: item = LicenseItemName.NamedUsers; break;
				case LicenseTypeValue.Concurrent: item = LicenseItemName.ConcurrentUsers; break;
				case LicenseTypeValue.SelfService: item = LicenseItemName.WebEndUsers; break;
				default: return 0;
			}
			using (Licensing licensing = LicensingFactory.GetInstance(_credentials))
				return Math.Max(0, licensing.GetItemQuantity(item));
		}

		/// <summary>How many <paramref name="licenseType"/> licences are given to technicians (or, for self-service, users).</summary>
		public int GetAllocatedLicenseCount(LicenseTypeValue licenseType)
		{
			return Read(s => GetAllocatedLicenseCount(s, licenseType));
		}

		/// <summary>How many <paramref name="licenseType"/> licences are left to give.</summary>
		public int GetAvailableLicenseCount(LicenseTypeValue licenseType)
		{
			return Math.Max(0, GetTotalLicenseCount(licenseType) - GetAllocatedLicenseCount(licenseType));
		}

		/// <summary>
		/// True if <paramref name="technician"/> has or can get a <paramref name="licenseType"/> licence
		/// (counting the allocations in <paramref name="session"/>, unsaved ones too).
		/// </summary>
		public bool IsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseType)
		{
			if (licenseType == LicenseTypeValue.None || licenseType == LicenseTypeValue.Current || GetLicenseType(technician) == licenseType)
				return true;
			return GetTotalLicenseCount(licenseType) - GetAllocatedLicenseCount(session, licenseType) > 0;
		}

		private static int GetAllocatedLicenseCount(DBSession session, LicenseTypeValue licenseType)
		{
			if (licenseType == LicenseTypeValue.SelfService)
				return session.Find<User>(u => u.SelfService != null && u.SelfService.IsLicensed).Count;
			return session.Find<Technician>(t => GetLicenseType(t) == licenseType).Count;
		}

		private static LicenseTypeValue GetLicenseType(Technician technician)
		{
			return technician.LicenseType == null ? LicenseTypeValue.None : technician.LicenseType.Value;
		}

		private static void SetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseType)
		{
			technician.LicenseType = session.Find<LicenseTypeInfo>(l => l.Value == licenseType).FirstOrDefault();
		}

		#endregion
	}
}
