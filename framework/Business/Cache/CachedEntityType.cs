namespace BrariVan.Business.Cache
{
	using System;

	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.Administration.NewBreeze;
	using BrariVan.Core.BOM.ChangeManagement;
	using BrariVan.Core.BOM.HelpDesk;
	using BrariVan.Core.BOM.Inventory;
	using BrariVan.Core.BOM.Resolution;
	using BrariVan.Core.BOM.ServiceDesk;
	using BrariVan.Core.BOM.SoftwareLicensing;
	using BrariVan.Core.BOM.SystemHealth;
	using Stubs.Database;

	/// <summary>
	/// A kind of list the client cache keeps: the collection it is returned as, the objects it
	/// holds, which stored records it takes, and the name of the service method that reads it.
	/// </summary>
	public sealed class CachedEntityType
	{
		#region Entity types

		/// <summary>Departments.</summary>
		public static readonly CachedEntityType DepartmentInfoEntityType = Create<DepartmentInfo, DepartmentInfoCollection>("GetAllDepartmentInfos");
		/// <summary>Department numbers.</summary>
		public static readonly CachedEntityType DepartmentNumberInfoEntityType = Create<DepartmentNumberInfo, DepartmentNumberInfoCollection>("GetAllDepartmentNumberInfos");
		/// <summary>Vendors.</summary>
		public static readonly CachedEntityType VendorInfoEntityType = Create<VendorInfo, VendorInfoCollection>("GetAllVendorInfos");
		/// <summary>Networks.</summary>
		public static readonly CachedEntityType NetworkInfoEntityType = Create<NetworkInfo, NetworkInfoCollection>("GetAllNetworkInfos");
		/// <summary>Licence types.</summary>
		public static readonly CachedEntityType LicenseTypeInfoEntityType = Create<LicenseTypeInfo, LicenseTypeInfoCollection>("GetAllLicenseTypeInfos");
		/// <summary>Locations.</summary>
		public static readonly CachedEntityType LocationInfoEntityType = Create<LocationInfo, LocationInfoCollection>("GetAllLocationInfos");
		/// <summary>Active technicians (stored field &quot;Active&quot;, true when absent).</summary>
		public static readonly CachedEntityType TechnicianInfoEntityType = Create<TechnicianInfo, TechnicianInfoCollection>("GetTechnicianInfos", r => r.GetValue("Active", true));
		/// <summary>All technicians, inactive ones too.</summary>
		public static readonly CachedEntityType AllTechnicianInfoEntityType = Create<TechnicianInfo, TechnicianInfoCollection>("GetAllTechnicianInfos");
		/// <summary>User lookup 1 values.</summary>
		public static readonly CachedEntityType UserLookup1InfoEntityType = Create<UserLookup1Info, UserLookup1InfoCollection>("GetAllUserLookup1Infos");
		/// <summary>User lookup 2 values.</summary>
		public static readonly CachedEntityType UserLookup2InfoEntityType = Create<UserLookup2Info, UserLookup2InfoCollection>("GetAllUserLookup2Infos");
		/// <summary>User lookup 3 values.</summary>
		public static readonly CachedEntityType UserLookup3InfoEntityType = Create<UserLookup3Info, UserLookup3InfoCollection>("GetAllUserLookup3Infos");
		/// <summary>User lookup 4 values.</summary>
		public static readonly CachedEntityType UserLookup4InfoEntityType = Create<UserLookup4Info, UserLookup4InfoCollection>("GetAllUserLookup4Infos");
		/// <summary>User lookup 5 values.</summary>
		public static readonly CachedEntityType UserLookup5InfoEntityType = Create<UserLookup5Info, UserLookup5InfoCollection>("GetAllUserLookup5Infos");
		/// <summary>User lookup 6 values.</summary>
		public static readonly CachedEntityType UserLookup6InfoEntityType = Create<UserLookup6Info, UserLookup6InfoCollection>("GetAllUserLookup6Infos");
		/// <summary>User lookup 7 values.</summary>
		public static readonly CachedEntityType UserLookup7InfoEntityType = Create<UserLookup7Info, UserLookup7InfoCollection>("GetAllUserLookup7Infos");
		/// <summary>User lookup 8 values.</summary>
		public static readonly CachedEntityType UserLookup8InfoEntityType = Create<UserLookup8Info, UserLookup8InfoCollection>("GetAllUserLookup8Infos");
		/// <summary>Priorities.</summary>
		public static readonly CachedEntityType PriorityInfoEntityType = Create<PriorityInfo, PriorityInfoCollection>("GetAllPriorityInfos");
		/// <summary>Solutions.</summary>
		public static readonly CachedEntityType SolutionInfoEntityType = Create<SolutionInfo, SolutionInfoCollection>("GetAllSolutionInfos");
		/// <summary>Knowledge base types.</summary>
		public static readonly CachedEntityType KnowledgeBaseTypeEntityType = Create<KnowledgeBaseType, KnowledgeBaseTypeCollection>("GetAllKnowledgeBaseTypes");
		/// <summary>Work order types.</summary>
		public static readonly CachedEntityType WorkOrderTypeInfoEntityType = Create<WorkOrderTypeInfo, WorkOrderTypeInfoCollection>("GetAllWorkOrderTypeInfos");
		/// <summary>Work order types (full objects).</summary>
		public static readonly CachedEntityType WorkOrderTypeEntityType = Create<WorkOrderType, WorkOrderTypeCollection>("GetAllWorkOrderTypes");
		/// <summary>Top-level work order types (no &quot;ParentId&quot;).</summary>
		public static readonly CachedEntityType WorkOrderTypeInfoParentEntityType = Create<WorkOrderTypeInfo, WorkOrderTypeInfoCollection>("GetParentWorkOrderTypeInfos", r => r.GetValue("ParentId", 0) == 0);
		/// <summary>Work order subtypes (with a &quot;ParentId&quot;).</summary>
		public static readonly CachedEntityType WorkOrderTypeInfoSubTypeEntityType = Create<WorkOrderTypeInfo, WorkOrderTypeInfoCollection>("GetSubTypeWorkOrderTypeInfos", r => r.GetValue("ParentId", 0) != 0);
		/// <summary>Work order type categories (&quot;IsCategory&quot;).</summary>
		public static readonly CachedEntityType WorkOrderTypeInfoCategoryEntityType = Create<WorkOrderTypeInfo, WorkOrderTypeInfoCollection>("GetCategoryWorkOrderTypeInfos", r => r.GetValue("IsCategory", false));
		/// <summary>Work order statuses.</summary>
		public static readonly CachedEntityType WorkOrderStatusInfoEntityType = Create<WorkOrderStatusInfo, WorkOrderStatusInfoCollection>("GetAllWorkOrderStatusInfos");
		/// <summary>Service level agreements.</summary>
		public static readonly CachedEntityType ServiceLevelAgreementEntityType = Create<ServiceLevelAgreement, ServiceLevelAgreementCollection>("GetAllServiceLevelAgreements");
		/// <summary>Incident templates.</summary>
		public static readonly CachedEntityType IncidentTemplateInfoEntityType = Create<IncidentTemplateInfo, IncidentTemplateInfoCollection>("GetAllIncidentTemplateInfos");
		/// <summary>Note categories of issue descriptions (&quot;NoteType&quot;).</summary>
		public static readonly CachedEntityType IssueDescriptionWorkOrderNoteCategoryEntityType = Create<WorkOrderNoteCategory, IssueDescriptionWorkOrderNoteCategoryCollection>("GetIssueDescriptionWorkOrderNoteCategories", r => r.GetValue<string>("NoteType") == "IssueDescription");
		/// <summary>Note categories of technician notes (&quot;NoteType&quot;).</summary>
		public static readonly CachedEntityType TechnicianWorkOrderNoteCategoryEntityType = Create<WorkOrderNoteCategory, TechnicianWorkOrderNoteCategoryCollection>("GetTechnicianWorkOrderNoteCategories", r => r.GetValue<string>("NoteType") == "Technician");
		/// <summary>Note categories of resolutions (&quot;NoteType&quot;).</summary>
		public static readonly CachedEntityType ResolutionWorkOrderNoteCategoryEntityType = Create<WorkOrderNoteCategory, ResolutionWorkOrderNoteCategoryCollection>("GetResolutionWorkOrderNoteCategories", r => r.GetValue<string>("NoteType") == "Resolution");
		/// <summary>Monitored e-mail addresses.</summary>
		public static readonly CachedEntityType EmailMonitorAddressInfoEntityType = Create<EmailMonitorAddressInfo, EmailMonitorAddressInfoCollection>("GetAllEmailMonitorAddressInfos");
		/// <summary>Asset types.</summary>
		public static readonly CachedEntityType AssetTypeInfoEntityType = Create<AssetTypeInfo, AssetTypeInfoCollection>("GetAllAssetTypeInfos");
		/// <summary>Asset types (full objects).</summary>
		public static readonly CachedEntityType AssetTypeEntityType = Create<AssetType, AssetTypeCollection>("GetAllAssetTypes");
		/// <summary>Top-level asset types (no &quot;ParentId&quot;).</summary>
		public static readonly CachedEntityType AssetRootTypeEntityType = Create<AssetType, AssetTypeCollection>("GetRootAssetTypes", r => r.GetValue("ParentId", 0) == 0);
		/// <summary>Product types.</summary>
		public static readonly CachedEntityType ProductTypeInfoEntityType = Create<ProductTypeInfo, ProductTypeInfoCollection>("GetAllProductTypeInfos");
		/// <summary>Publishers.</summary>
		public static readonly CachedEntityType PublisherInfoEntityType = Create<PublisherInfo, PublisherInfoCollection>("GetAllPublisherInfos");
		/// <summary>Software licence sources.</summary>
		public static readonly CachedEntityType SoftwareLicenseSourceTypeInfoEntityType = Create<SoftwareLicenseSourceTypeInfo, SoftwareLicenseSourceTypeInfoCollection>("GetAllSoftwareLicenseSourceTypeInfos");
		/// <summary>Software licence types.</summary>
		public static readonly CachedEntityType SoftwareLicenseTypeInfoEntityType = Create<SoftwareLicenseTypeInfo, SoftwareLicenseTypeInfoCollection>("GetAllSoftwareLicenseTypeInfos");
		/// <summary>Approval workflows.</summary>
		public static readonly CachedEntityType ApprovalWorkflowInfoEntityType = Create<ApprovalWorkflowInfo, ApprovalWorkflowInfoCollection>("GetAllApprovalWorkflowInfos");
		/// <summary>Change management policies.</summary>
		public static readonly CachedEntityType ChangeManagementPolicyEntityType = Create<ChangeManagementPolicy, ChangeManagementPolicyCollection>("GetAllChangeManagementPolicies");

		#endregion

		private CachedEntityType(string serviceMethodName, Type elementType, Type collectionType, Func<Record, bool> filter)
		{
			ServiceMethodName = serviceMethodName;
			ElementType = elementType;
			CollectionType = collectionType;
			Filter = filter;
		}

		/// <summary>The name of the service method that reads the list.</summary>
		public string ServiceMethodName { get; private set; }

		/// <summary>The type of the objects in the list.</summary>
		internal Type ElementType { get; private set; }

		/// <summary>The collection type the list is returned as.</summary>
		internal Type CollectionType { get; private set; }

		/// <summary>Which stored records the list takes (null: all).</summary>
		internal Func<Record, bool> Filter { get; private set; }

		private static CachedEntityType Create<TElement, TCollection>(string serviceMethodName, Func<Record, bool> filter = null)
		{
			return new CachedEntityType(serviceMethodName, typeof(TElement), typeof(TCollection), filter);
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			return ServiceMethodName;
		}
	}
}
