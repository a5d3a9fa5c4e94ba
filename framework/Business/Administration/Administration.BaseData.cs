namespace BrariVan.Business.Administration
{
	using System.Linq;

	using BrariVan.Core.BOM;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;

	/// <summary>The administration service: base data (departments, locations, vendors, networks, policies, user lookups).</summary>
	public partial class Administration
	{
		private const string DefaultPolicyName = "Default";

		#region Departments

		/// <summary>The department with the id <paramref name="id"/>, or null.</summary>
		public Department GetDepartment(DBSession session, object id)
		{
			return GetById<Department>(session, id);
		}

		/// <summary>The department's info, or null.</summary>
		public DepartmentInfo GetDepartmentInfo(DBSession session, int id)
		{
			return session.Get<DepartmentInfo>(id);
		}

		/// <summary>The department <paramref name="info"/> describes.</summary>
		public Department Convert(DBSession session, DepartmentInfo info)
		{
			return ToEntity<Department>(session, info);
		}

		/// <summary>Queues the save of <paramref name="department"/>.</summary>
		public void PersistDepartment(DBSession session, Department department)
		{
			session.Save(department);
		}

		/// <summary>Queues the delete of <paramref name="department"/>.</summary>
		public void DeleteDepartment(DBSession session, Department department)
		{
			session.Delete(department);
		}

		/// <summary>True if a department other than <paramref name="id"/> is named <paramref name="name"/>.</summary>
		public bool IsDuplicateDepartment(string name, int id)
		{
			return IsDuplicate<Department>(d => d.Name, name, id);
		}

		/// <summary>Every department.</summary>
		public DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials)
		{
			return Read(credentials, s => new DepartmentInfoCollection(s.Find<DepartmentInfo>()));
		}

		/// <summary>True if choosing <paramref name="department"/> should fill in its number (it has one that is not chosen yet).</summary>
		public bool CanDepartmentPopulateDepartmentNumber(DepartmentInfo department, DepartmentNumberInfo departmentNumber)
		{
			return department != null && !string.IsNullOrEmpty(department.Number)
				&& (departmentNumber == null || !SameText(departmentNumber.Number, department.Number));
		}

		/// <summary>True if choosing <paramref name="departmentNumber"/> should select the department that has it.</summary>
		public bool CanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber)
		{
			return departmentNumber != null && !string.IsNullOrEmpty(departmentNumber.Number)
				&& (department == null || !SameText(department.Number, departmentNumber.Number));
		}

		#endregion

		#region Department numbers

		/// <summary>The department number with the id <paramref name="id"/>, or null.</summary>
		public DepartmentNumber GetDepartmentNumber(DBSession session, object id)
		{
			return GetById<DepartmentNumber>(session, id);
		}

		/// <summary>The department number's info, or null.</summary>
		public DepartmentNumberInfo GetDepartmentNumberInfo(DBSession session, int id)
		{
			return session.Get<DepartmentNumberInfo>(id);
		}

		/// <summary>The department number <paramref name="info"/> describes.</summary>
		public DepartmentNumber Convert(DBSession session, DepartmentNumberInfo info)
		{
			return ToEntity<DepartmentNumber>(session, info);
		}

		/// <summary>Queues the save of <paramref name="departmentNumber"/>.</summary>
		public void PersistDepartmentNumber(DBSession session, DepartmentNumber departmentNumber)
		{
			session.Save(departmentNumber);
		}

		/// <summary>Queues the delete of <paramref name="departmentNumber"/>.</summary>
		public void DeleteDepartmentNumber(DBSession session, DepartmentNumber departmentNumber)
		{
			session.Delete(departmentNumber);
		}

		/// <summary>True if a department number other than <paramref name="id"/> is <paramref name="number"/>.</summary>
		public bool IsDuplicateDepartmentNumber(string number, int id)
		{
			return IsDuplicate<DepartmentNumber>(d => d.Number, number, id);
		}

		#endregion

		#region Locations

		/// <summary>The location with the id <paramref name="id"/>, or null.</summary>
		public Location GetLocation(DBSession session, object id)
		{
			return GetById<Location>(session, id);
		}

		/// <summary>The location's info, or null.</summary>
		public LocationInfo GetLocationInfo(DBSession session, int id)
		{
			return session.Get<LocationInfo>(id);
		}

		/// <summary>The location <paramref name="info"/> describes.</summary>
		public Location Convert(DBSession session, LocationInfo info)
		{
			return ToEntity<Location>(session, info);
		}

		/// <summary>Queues the save of <paramref name="location"/>.</summary>
		public void PersistLocation(DBSession session, Location location)
		{
			session.Save(location);
		}

		/// <summary>Queues the delete of <paramref name="location"/>.</summary>
		public void DeleteLocation(DBSession session, Location location)
		{
			session.Delete(location);
		}

		/// <summary>True if a location other than <paramref name="id"/> is named <paramref name="name"/>.</summary>
		public bool IsDuplicateLocation(string name, int id)
		{
			return IsDuplicate<Location>(l => l.Name, name, id);
		}

		/// <summary>Every location.</summary>
		public LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials)
		{
			return Read(credentials, s => new LocationInfoCollection(s.Find<LocationInfo>()));
		}

		#endregion

		#region Vendors

		/// <summary>The vendor with the id <paramref name="id"/>, or null.</summary>
		public Vendor GetVendor(DBSession session, object id)
		{
			return GetById<Vendor>(session, id);
		}

		/// <summary>The vendor's info, or null.</summary>
		public VendorInfo GetVendorInfo(DBSession session, int id)
		{
			return session.Get<VendorInfo>(id);
		}

		/// <summary>The vendor <paramref name="info"/> describes.</summary>
		public Vendor Convert(DBSession session, VendorInfo info)
		{
			return ToEntity<Vendor>(session, info);
		}

		/// <summary>Queues the save of <paramref name="vendor"/> (for the vendor dialog).</summary>
		public void PersistVendor(DBSession session, Vendor vendor)
		{
			session.Save(vendor);
		}

		/// <summary>True if a vendor other than <paramref name="id"/> is named <paramref name="name"/> (for the vendor dialog).</summary>
		public bool IsDuplicateVendor(string name, int id)
		{
			return IsDuplicate<Vendor>(v => v.Name, name, id);
		}

		/// <summary>Queues the delete of <paramref name="vendor"/>.</summary>
		public void DeleteVendor(DBSession session, Vendor vendor)
		{
			session.Delete(vendor);
		}

		#endregion

		#region Networks

		/// <summary>The network's info, or null.</summary>
		public NetworkInfo GetNetworkInfo(DBSession session, int id)
		{
			return session.Get<NetworkInfo>(id);
		}

		/// <summary>The network <paramref name="info"/> describes.</summary>
		public Network Convert(DBSession session, NetworkInfo info)
		{
			return ToEntity<Network>(session, info);
		}

		/// <summary>Queues the save of <paramref name="network"/>.</summary>
		public void PersistNetwork(DBSession session, Network network)
		{
			session.Save(network);
		}

		/// <summary>The networks named <paramref name="name"/>.</summary>
		public NetworkCollection FindNetworksByName(DBSession session, string name)
		{
			return new NetworkCollection(session.Find<Network>(n => SameText(n.Name, name)));
		}

		#endregion

		#region Policies

		/// <summary>The policy with the id <paramref name="id"/>, or null.</summary>
		public Policy GetPolicy(DBSession session, object id)
		{
			return GetById<Policy>(session, id);
		}

		/// <summary>The policy named <paramref name="name"/>, or null.</summary>
		public Policy GetPolicy(DBSession session, string name)
		{
			return session.Find<Policy>(p => SameText(p.Name, name)).FirstOrDefault();
		}

		/// <summary>The policy's info, or null.</summary>
		public PolicyInfo GetPolicyInfo(DBSession session, int id)
		{
			return session.Get<PolicyInfo>(id);
		}

		/// <summary>The policy <paramref name="info"/> describes.</summary>
		public Policy Convert(DBSession session, PolicyInfo info)
		{
			return ToEntity<Policy>(session, info);
		}

		/// <summary>The policies named <paramref name="name"/>.</summary>
		public PolicyCollection FindPoliciesByName(DBSession session, string name)
		{
			return new PolicyCollection(session.Find<Policy>(p => SameText(p.Name, name)));
		}

		/// <summary>The public (system-defined) policies.</summary>
		public PolicyInfoCollection GetAllPublicPolicyInfos(DBSession session)
		{
			return new PolicyInfoCollection(session.Find<PolicyInfo>(p => p.IsPublic));
		}

		/// <summary>The default policy (the one new technicians get): the policy named "Default", else the first public one.</summary>
		public Policy GetDefaultPolicy(DBSession session)
		{
			return session.Find<Policy>(p => SameText(p.Name, DefaultPolicyName)).FirstOrDefault()
				?? session.Find<Policy>(p => p.IsPublic).FirstOrDefault();
		}

		#endregion

		#region User lookup 1

		/// <summary>The user lookup 1 value's info, or null.</summary>
		public UserLookup1Info GetUserLookup1Info(DBSession session, int id)
		{
			return session.Get<UserLookup1Info>(id);
		}

		/// <summary>The user lookup 1 value <paramref name="info"/> describes.</summary>
		public UserLookup1 Convert(DBSession session, UserLookup1Info info)
		{
			return ToEntity<UserLookup1>(session, info);
		}

		/// <summary>The user lookup 1 values named <paramref name="name"/>.</summary>
		public BindingCollection<UserLookup1> FindUserLookup1ByName(DBSession session, string name)
		{
			return new BindingCollection<UserLookup1>(session.Find<UserLookup1>(u => SameText(u.Value, name)));
		}

		/// <summary>Queues the save of <paramref name="userLookup"/>.</summary>
		public void PersistUserLookup1(DBSession session, UserLookup1 userLookup)
		{
			session.Save(userLookup);
		}

		#endregion

		#region User lookup 2

		/// <summary>The user lookup 2 value's info, or null.</summary>
		public UserLookup2Info GetUserLookup2Info(DBSession session, int id)
		{
			return session.Get<UserLookup2Info>(id);
		}

		/// <summary>The user lookup 2 value <paramref name="info"/> describes.</summary>
		public UserLookup2 Convert(DBSession session, UserLookup2Info info)
		{
			return ToEntity<UserLookup2>(session, info);
		}

		/// <summary>The user lookup 2 values named <paramref name="name"/>.</summary>
		public BindingCollection<UserLookup2> FindUserLookup2ByName(DBSession session, string name)
		{
			return new BindingCollection<UserLookup2>(session.Find<UserLookup2>(u => SameText(u.Value, name)));
		}

		/// <summary>Queues the save of <paramref name="userLookup"/>.</summary>
		public void PersistUserLookup2(DBSession session, UserLookup2 userLookup)
		{
			session.Save(userLookup);
		}

		#endregion

		#region User lookup 3

		/// <summary>The user lookup 3 value's info, or null.</summary>
		public UserLookup3Info GetUserLookup3Info(DBSession session, int id)
		{
			return session.Get<UserLookup3Info>(id);
		}

		/// <summary>The user lookup 3 value <paramref name="info"/> describes.</summary>
		public UserLookup3 Convert(DBSession session, UserLookup3Info info)
		{
			return ToEntity<UserLookup3>(session, info);
		}

		/// <summary>The user lookup 3 values named <paramref name="name"/>.</summary>
		public BindingCollection<UserLookup3> FindUserLookup3ByName(DBSession session, string name)
		{
			return new BindingCollection<UserLookup3>(session.Find<UserLookup3>(u => SameText(u.Value, name)));
		}

		/// <summary>Queues the save of <paramref name="userLookup"/>.</summary>
		public void PersistUserLookup3(DBSession session, UserLookup3 userLookup)
		{
			session.Save(userLookup);
		}

		#endregion

		#region User lookup 4

		/// <summary>The user lookup 4 value's info, or null.</summary>
		public UserLookup4Info GetUserLookup4Info(DBSession session, int id)
		{
			return session.Get<UserLookup4Info>(id);
		}

		/// <summary>The user lookup 4 value <paramref name="info"/> describes.</summary>
		public UserLookup4 Convert(DBSession session, UserLookup4Info info)
		{
			return ToEntity<UserLookup4>(session, info);
		}

		/// <summary>The user lookup 4 values named <paramref name="name"/>.</summary>
		public BindingCollection<UserLookup4> FindUserLookup4ByName(DBSession session, string name)
		{
			return new BindingCollection<UserLookup4>(session.Find<UserLookup4>(u => SameText(u.Value, name)));
		}

		/// <summary>Queues the save of <paramref name="userLookup"/>.</summary>
		public void PersistUserLookup4(DBSession session, UserLookup4 userLookup)
		{
			session.Save(userLookup);
		}

		#endregion

		#region User lookup 5

		/// <summary>The user lookup 5 value's info, or null.</summary>
		public UserLookup5Info GetUserLookup5Info(DBSession session, int id)
		{
			return session.Get<UserLookup5Info>(id);
		}

		/// <summary>The user lookup 5 value <paramref name="info"/> describes.</summary>
		public UserLookup5 Convert(DBSession session, UserLookup5Info info)
		{
			return ToEntity<UserLookup5>(session, info);
		}

		/// <summary>The user lookup 5 values named <paramref name="name"/>.</summary>
		public BindingCollection<UserLookup5> FindUserLookup5ByName(DBSession session, string name)
		{
			return new BindingCollection<UserLookup5>(session.Find<UserLookup5>(u => SameText(u.Value, name)));
		}

		/// <summary>Queues the save of <paramref name="userLookup"/>.</summary>
		public void PersistUserLookup5(DBSession session, UserLookup5 userLookup)
		{
			session.Save(userLookup);
		}

		#endregion

		#region User lookup 6

		/// <summary>The user lookup 6 value's info, or null.</summary>
		public UserLookup6Info GetUserLookup6Info(DBSession session, int id)
		{
			return session.Get<UserLookup6Info>(id);
		}

		/// <summary>The user lookup 6 value <paramref name="info"/> describes.</summary>
		public UserLookup6 Convert(DBSession session, UserLookup6Info info)
		{
			return ToEntity<UserLookup6>(session, info);
		}

		/// <summary>The user lookup 6 values named <paramref name="name"/>.</summary>
		public BindingCollection<UserLookup6> FindUserLookup6ByName(DBSession session, string name)
		{
			return new BindingCollection<UserLookup6>(session.Find<UserLookup6>(u => SameText(u.Value, name)));
		}

		/// <summary>Queues the save of <paramref name="userLookup"/>.</summary>
		public void PersistUserLookup6(DBSession session, UserLookup6 userLookup)
		{
			session.Save(userLookup);
		}

		#endregion

		#region User lookup 7

		/// <summary>The user lookup 7 value's info, or null.</summary>
		public UserLookup7Info GetUserLookup7Info(DBSession session, int id)
		{
			return session.Get<UserLookup7Info>(id);
		}

		/// <summary>The user lookup 7 value <paramref name="info"/> describes.</summary>
		public UserLookup7 Convert(DBSession session, UserLookup7Info info)
		{
			return ToEntity<UserLookup7>(session, info);
		}

		/// <summary>The user lookup 7 values named <paramref name="name"/>.</summary>
		public BindingCollection<UserLookup7> FindUserLookup7ByName(DBSession session, string name)
		{
			return new BindingCollection<UserLookup7>(session.Find<UserLookup7>(u => SameText(u.Value, name)));
		}

		/// <summary>Queues the save of <paramref name="userLookup"/>.</summary>
		public void PersistUserLookup7(DBSession session, UserLookup7 userLookup)
		{
			session.Save(userLookup);
		}

		#endregion

		#region User lookup 8

		/// <summary>The user lookup 8 value's info, or null.</summary>
		public UserLookup8Info GetUserLookup8Info(DBSession session, int id)
		{
			return session.Get<UserLookup8Info>(id);
		}

		/// <summary>The user lookup 8 value <paramref name="info"/> describes.</summary>
		public UserLookup8 Convert(DBSession session, UserLookup8Info info)
		{
			return ToEntity<UserLookup8>(session, info);
		}

		/// <summary>The user lookup 8 values named <paramref name="name"/>.</summary>
		public BindingCollection<UserLookup8> FindUserLookup8ByName(DBSession session, string name)
		{
			return new BindingCollection<UserLookup8>(session.Find<UserLookup8>(u => SameText(u.Value, name)));
		}

		/// <summary>Queues the save of <paramref name="userLookup"/>.</summary>
		public void PersistUserLookup8(DBSession session, UserLookup8 userLookup)
		{
			session.Save(userLookup);
		}

		#endregion
	}
}
