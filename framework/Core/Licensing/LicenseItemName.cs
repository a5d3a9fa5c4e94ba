namespace BrariVan.Core.Licensing
{
	using System;

	/// <summary>
	/// The name of a licence item: a feature that is licensed or not, or a quantity. The set is
	/// closed: the public fields are the only instances; <see cref="Key"/> is the item's key in a
	/// licence.
	/// </summary>
	public sealed class LicenseItemName
	{
		#region Items

		/// <summary>Work order attachments.</summary>
		public static readonly LicenseItemName Attachments = new LicenseItemName("ATTACHMENTS");
		/// <summary>Change management.</summary>
		public static readonly LicenseItemName ChangeManagement = new LicenseItemName("CHANGEMANAGEMENT");
		/// <summary>Concurrent technician licences.</summary>
		public static readonly LicenseItemName ConcurrentUsers = new LicenseItemName("CONCURRENTUSERS");
		/// <summary>Named technician licences.</summary>
		public static readonly LicenseItemName NamedUsers = new LicenseItemName("NAMEDUSERS");
		/// <summary>The number of grid views that may be published.</summary>
		public static readonly LicenseItemName PublicGridViewCount = new LicenseItemName("PUBLICGRIDVIEWCOUNT");
		/// <summary>Security by location.</summary>
		public static readonly LicenseItemName SecurityLocation = new LicenseItemName("SECURITYLOCATION");
		/// <summary>Security roles (policies).</summary>
		public static readonly LicenseItemName SecurityRole = new LicenseItemName("SECURITYROLE");
		/// <summary>Service level agreements.</summary>
		public static readonly LicenseItemName Sla = new LicenseItemName("SLA");
		/// <summary>Technician notes.</summary>
		public static readonly LicenseItemName TechnicianNotes = new LicenseItemName("TECHNICIANNOTES");
		/// <summary>The technicians' web client.</summary>
		public static readonly LicenseItemName TechnicianWeb = new LicenseItemName("TECHNICIANWEB");
		/// <summary>Tiered types (subtypes and categories).</summary>
		public static readonly LicenseItemName TieredTypes = new LicenseItemName("TIEREDTYPES");
		/// <summary>Tiered work orders (assignments and work order types).</summary>
		public static readonly LicenseItemName TieredWorkOrders = new LicenseItemName("TIEREDWORKORDERS");
		/// <summary>The user synchroniser.</summary>
		public static readonly LicenseItemName UserSynchonizer = new LicenseItemName("USERSYNCHRONIZER");
		/// <summary>The user synchroniser service.</summary>
		public static readonly LicenseItemName UserSynchonizerService = new LicenseItemName("USERSYNCHRONIZERSERVICE");
		/// <summary>Self-service web end users.</summary>
		public static readonly LicenseItemName WebEndUsers = new LicenseItemName("WEBENDUSERS");

		#endregion

		private LicenseItemName(string key)
		{
			Key = key;
		}

		/// <summary>The item's key, e.g. "WEBENDUSERS".</summary>
		public string Key { get; private set; }

		/// <summary>The key.</summary>
		public override string ToString()
		{
			return Key;
		}
	}
}
