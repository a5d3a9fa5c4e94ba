namespace BrariVan.Business.Administration
{
	using System.Linq;

	using BrariVan.Core.BOM;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.Inventory;
	using BrariVan.Core.DataAccess;

	/// <summary>The administration service: users.</summary>
	public partial class Administration
	{
		#region Users

		/// <summary>The user with the id <paramref name="id"/>, or null.</summary>
		public User GetUser(DBSession session, object id)
		{
			return GetById<User>(session, id);
		}

		/// <summary>The user's info, or null.</summary>
		public UserInfo GetUserInfo(DBSession session, int id)
		{
			return session.Get<UserInfo>(id);
		}

		/// <summary>The user <paramref name="info"/> describes.</summary>
		public User Convert(DBSession session, UserInfo info)
		{
			return ToEntity<User>(session, info);
		}

		/// <summary>The one user whose full name is <paramref name="fullName"/>.</summary>
		/// <exception cref="ObjectNotFoundException">No user has it.</exception>
		/// <exception cref="MultipleObjectsFoundException">Several users have it.</exception>
		public User GetUserByFullName(DBSession session, string fullName)
		{
			return session.FindOne<User>(u => SameText(u.FullName, fullName));
		}

		/// <summary>The users whose login is <paramref name="login"/>.</summary>
		public UserCollection FindUsersByLogin(DBSession session, string login)
		{
			return new UserCollection(session.Find<User>(u => SameText(u.Login, login)));
		}

		/// <summary>Queues the save of <paramref name="user"/>.</summary>
		public void PersistUser(DBSession session, User user)
		{
			session.Save(user);
		}

		/// <summary>Queues the delete of <paramref name="user"/>.</summary>
		public void DeleteUser(DBSession session, User user)
		{
			session.Delete(user);
		}

		/// <summary>The number of assets whose user is <paramref name="user"/> (stored assets' field "UserId").</summary>
		public int GetAssetCount(DBSession session, User user)
		{
			return session.Store.Select(EntityMap.Of(typeof(AssetInfo)).Table, r => r.GetValue<int>("UserId") == user.Id).Count;
		}

		/// <summary>
		/// Gives <paramref name="user"/> a self-service licence (<paramref name="allocate"/> true) or takes it back.
		/// </summary>
		/// <exception cref="LicenseUnavailableException">No self-service licence is free.</exception>
		public void AllocateSelfServiceLicense(DBSession session, User user, bool allocate)
		{
			if (allocate && !user.SelfService.IsLicensed
				&& GetTotalLicenseCount(LicenseTypeValue.SelfService) - GetAllocatedLicenseCount(session, LicenseTypeValue.SelfService) <= 0)
				throw new LicenseUnavailableException(string.Format("No self-service licence is available for {0}.", user.FullName));
			user.SelfService.IsLicensed = allocate;
		}

		/// <summary>
		/// Gives the users <paramref name="userIds"/> a self-service licence (<paramref name="licensed"/> true)
		/// or takes it back, and writes the change. Users for whom no licence is left go to
		/// <paramref name="notEnoughLicenses"/>, users that are not found to <paramref name="failed"/>.
		/// The store keeps no record locks, so <paramref name="lockFailures"/> stays empty and
		/// <paramref name="overrideLocks"/> changes nothing.
		/// </summary>
		public void ChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool licensed, bool overrideLocks,
			ref IdCollection notEnoughLicenses, ref IdCollection lockFailures, ref IdCollection failed)
		{
			foreach (int id in userIds)
			{
				User user = session.Get<User>(id);
				if (user == null || user.SelfService == null)
					failed.Add(id);
				else if (user.SelfService.IsLicensed != licensed)
				{
					try
					{
						AllocateSelfServiceLicense(session, user, licensed);
						session.Save(user);
					}
					catch (LicenseUnavailableException)
					{
						notEnoughLicenses.Add(id);
					}
				}
			}
			session.SaveChanges();
		}

		#endregion
	}
}
