/*
 * Exposes named, strongly typed collections of lookup entities such as departments, technicians,
 * work order types, asset types and licensing records. Each property passes a CachedEntityType to
 * the shared GetBOMEntities path, which gets a Cache from CacheFactory, asks it for that entity
 * type's collection and casts the result to the property's own type. The constructor and the
 * refresh and cleanup methods each get their own short-lived Cache instance and release it with a
 * using block, so this class holds no fields and keeps no state. Callers read properties after
 * construction, can call SetRefreshCacheFlag to mark one entity type, and call Dispose to have the
 * cache run its cleanup.
 */
using BrariVan.Business.Cache;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.Credential;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.ChangeManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// This class acts as a data cache to prevent multiple retrievals
    /// on certain entities. The methods return custom objects, which are
    /// nothing more than collections of the requested BOM objects, on top
    /// of the functionalities the BOM objects already have.
    /// </summary>
    public sealed class BOMEntityDataCache
    {
        #region .  Constructors  .

        public BOMEntityDataCache()
        {
            // The instance is requested with the session credentials and released as soon as the
            // language check ends, so nothing is kept for later property reads.
            using (Cache commonEntityCache = CacheFactory.GetInstance(TDE.Credentials))
            {
                // The cache's language settings are checked against the user's culture only when
                // data synchronization is switched on in the general configuration; otherwise
                // construction does no cache work beyond getting and releasing the instance.
                if (Cache.ConfigurationManager.General.EnableDataSynchronization)
                {
                    commonEntityCache.VerifyCacheLanguageSettings(TDE.Session.UserCultureName);
                }
            }
        }

        #endregion
        #region .  CachedEntityTypes  .

        /// <summary>
        /// Overload used by every property: it supplies the current session credentials, so all
        /// reads run as the logged-in user.
        /// </summary>
        private IBOMCollection GetBOMEntities(CachedEntityType entityType)
        {
            return this.GetBOMEntities(entityType, TDE.Credentials);
        }

        /// <summary>
        /// Shared fetch path: all typed properties end here, and the returned IBOMCollection is
        /// cast by the caller, so a collection of the wrong runtime type surfaces as an
        /// InvalidCastException in the property rather than here.
        /// </summary>
        private IBOMCollection GetBOMEntities(CachedEntityType entityType, SecurityCredentials securityCredentials)
        {
            try
            {
                // The factory is called with null here, while the credentials travel with the
                // GetEntities call.
                using (Cache commonEntityCache = CacheFactory.GetInstance(null))
                {
                    return commonEntityCache.GetEntities(entityType, securityCredentials);
                }
            }
            catch (System.Reflection.TargetInvocationException innerException)
            {
                // A TargetInvocationException means the failure came from inside a member invoked
                // through reflection. It is rethrown as an add-in exception that carries the
                // ServiceMethodNotFound code and the entity type's ServiceMethodName, so the
                // caller can tell which service method was involved, and the original exception is
                // kept as the inner exception.
                throw new AdministrationAddInException(innerException, AddInErrorCode.ServiceMethodNotFound, entityType.ServiceMethodName);
            }            
        }

        /// <summary>
        /// Marks one entity type with a refresh flag of true on a credential-bound Cache instance.
        /// No entities are fetched or returned here.
        /// </summary>
        public void SetRefreshCacheFlag(CachedEntityType entityType)
        {
            using (Cache commonEntityCache = CacheFactory.GetInstance(TDE.Credentials))
            {
                commonEntityCache.SetRefreshCacheFlag(entityType, true);
            }
        }

        #endregion
        #region .  Clean Up Cache  .

        /// <summary>
        /// Asks the cache to run Cleanup through a fresh instance. This class keeps no state of its
        /// own, so the method only forwards the request.
        /// </summary>
        public void Dispose()
        {
            using (Cache commonEntityCache = CacheFactory.GetInstance(TDE.Credentials))
            {
                commonEntityCache.Cleanup();
            }
        }

        #endregion

        public DepartmentInfoCollection DepartmentInfos
        {
            get	{ 			
				// Like every property below, this one makes a new GetBOMEntities call on each
				// read, so repeated reads go back through the cache and receive what it returns at
				// that moment.
				return (DepartmentInfoCollection) GetBOMEntities(CachedEntityType.DepartmentInfoEntityType);}
		}

        public DepartmentNumberInfoCollection DepartmentNumberInfos
        {
            get { return (DepartmentNumberInfoCollection) GetBOMEntities(CachedEntityType.DepartmentNumberInfoEntityType); }
        }

        public VendorInfoCollection VendorInfos
		{
			get	{ 			
				return (VendorInfoCollection)GetBOMEntities(CachedEntityType.VendorInfoEntityType);}
		}

		public NetworkInfoCollection NetworkInfos
		{
			get	{ 		
				return (NetworkInfoCollection)GetBOMEntities(CachedEntityType.NetworkInfoEntityType);}
		}

		public LicenseTypeInfoCollection LicenseTypeInfos
		{
			get	{ 			
				return (LicenseTypeInfoCollection)GetBOMEntities(CachedEntityType.LicenseTypeInfoEntityType);}
		}

		public LocationInfoCollection LocationInfos
		{
			get	{ 			
				return (LocationInfoCollection)GetBOMEntities(CachedEntityType.LocationInfoEntityType);}
		}

        public TechnicianInfoCollection TechnicianInfos
        {
            get { 
				return (TechnicianInfoCollection)GetBOMEntities(CachedEntityType.TechnicianInfoEntityType); }
        }

        /// <summary>
        /// Returns the same collection type as TechnicianInfos, but passes a different entity type.
        /// The CachedEntityType, not the cast, decides which set of technicians comes back.
        /// </summary>
        public TechnicianInfoCollection AllTechnicianInfos
        {
            get
            {
				return (TechnicianInfoCollection)GetBOMEntities(CachedEntityType.AllTechnicianInfoEntityType);
            }
        }

        /// <summary>
        /// The eight UserLookUp properties match one to one with UserLookup1 through UserLookup8
        /// entity types, and each is cast to its own numbered collection class.
        /// </summary>
        public UserLookup1InfoCollection UserLookUp1Infos
        {
            get { 
				return (UserLookup1InfoCollection)GetBOMEntities(CachedEntityType.UserLookup1InfoEntityType); }
        }

        public UserLookup2InfoCollection UserLookUp2Infos
        {
            get { 
				return (UserLookup2InfoCollection)GetBOMEntities(CachedEntityType.UserLookup2InfoEntityType); }
        }

        public UserLookup3InfoCollection UserLookUp3Infos
        {
            get { 
				return (UserLookup3InfoCollection)GetBOMEntities(CachedEntityType.UserLookup3InfoEntityType); }
        }

        public UserLookup4InfoCollection UserLookUp4Infos
        {
            get { 
				return (UserLookup4InfoCollection)GetBOMEntities(CachedEntityType.UserLookup4InfoEntityType); }
        }

        public UserLookup5InfoCollection UserLookUp5Infos
        {
            get { 
				return (UserLookup5InfoCollection)GetBOMEntities(CachedEntityType.UserLookup5InfoEntityType); }
        }

        public UserLookup6InfoCollection UserLookUp6Infos
        {
            get { 
				return (UserLookup6InfoCollection)GetBOMEntities(CachedEntityType.UserLookup6InfoEntityType); }
        }

        public UserLookup7InfoCollection UserLookUp7Infos
        {
            get { 
				return (UserLookup7InfoCollection)GetBOMEntities(CachedEntityType.UserLookup7InfoEntityType); }
        }

        public UserLookup8InfoCollection UserLookUp8Infos
        {
            get { 
				return (UserLookup8InfoCollection)GetBOMEntities(CachedEntityType.UserLookup8InfoEntityType); }
        }		

		public PriorityInfoCollection PriorityInfos
		{
			get	{ 			
				return (PriorityInfoCollection)GetBOMEntities(CachedEntityType.PriorityInfoEntityType);}
		}

		public SolutionInfoCollection SolutionInfos
		{
			get	{ 			
				return (SolutionInfoCollection)GetBOMEntities(CachedEntityType.SolutionInfoEntityType);}
		}

		/// <summary>
		/// The property name differs from the entity it loads: Topics reads the knowledge base type
		/// entity type and returns a KnowledgeBaseTypeCollection.
		/// </summary>
		public KnowledgeBaseTypeCollection Topics
		{
			get	{
				return (KnowledgeBaseTypeCollection)GetBOMEntities(CachedEntityType.KnowledgeBaseTypeEntityType);}
		}

        public WorkOrderTypeInfoCollection WorkOrderTypeInfos
        {
            get
            {
                return (WorkOrderTypeInfoCollection)GetBOMEntities(CachedEntityType.WorkOrderTypeInfoEntityType);
            }
        }

        public WorkOrderTypeCollection WorkOrderTypes
        {
            get
            {
                return (WorkOrderTypeCollection)GetBOMEntities(CachedEntityType.WorkOrderTypeEntityType);
            }
        }

		/// <summary>
		/// WorkOrderTypeInfos, WorkOrderParentTypeInfos, WorkOrderSubTypeInfos and
		/// WorkOrderCategoryInfos all return WorkOrderTypeInfoCollection. Only the entity type
		/// passed in tells the four sets apart, so adding a new variant needs its own
		/// CachedEntityType value.
		/// </summary>
		public WorkOrderTypeInfoCollection WorkOrderParentTypeInfos
		{
			get	{ 			
				return (WorkOrderTypeInfoCollection)GetBOMEntities(CachedEntityType.WorkOrderTypeInfoParentEntityType);}
		}

		public WorkOrderTypeInfoCollection WorkOrderSubTypeInfos
		{
			get	{ 			
				return (WorkOrderTypeInfoCollection)GetBOMEntities(CachedEntityType.WorkOrderTypeInfoSubTypeEntityType);}
		}

		public WorkOrderTypeInfoCollection WorkOrderCategoryInfos
		{
			get	{ 			
				return (WorkOrderTypeInfoCollection)GetBOMEntities(CachedEntityType.WorkOrderTypeInfoCategoryEntityType);}
		}

		public WorkOrderStatusInfoCollection WorkOrderStatusInfos
		{
            get	{ return (WorkOrderStatusInfoCollection)GetBOMEntities(CachedEntityType.WorkOrderStatusInfoEntityType); }
		}

        public ServiceLevelAgreementCollection ServiceLevelAgreements
        {
            get { return (ServiceLevelAgreementCollection)GetBOMEntities(CachedEntityType.ServiceLevelAgreementEntityType); }
        }

        public IncidentTemplateInfoCollection IncidentTemplateInfos
        {
            get { return (IncidentTemplateInfoCollection)GetBOMEntities(CachedEntityType.IncidentTemplateInfoEntityType); }
        }

		public IssueDescriptionWorkOrderNoteCategoryCollection IssueDescriptionCategories
		{
			get	{
				return (IssueDescriptionWorkOrderNoteCategoryCollection)GetBOMEntities(CachedEntityType.IssueDescriptionWorkOrderNoteCategoryEntityType);}
		}

		public TechnicianWorkOrderNoteCategoryCollection TechnicianNoteCategories
		{
			get	{
				return (TechnicianWorkOrderNoteCategoryCollection)GetBOMEntities(CachedEntityType.TechnicianWorkOrderNoteCategoryEntityType);}
		}

		public ResolutionWorkOrderNoteCategoryCollection ResolutionNoteCategories
		{
			get	{
                return (ResolutionWorkOrderNoteCategoryCollection)GetBOMEntities(CachedEntityType.ResolutionWorkOrderNoteCategoryEntityType);}
		}

        /// <summary>
        /// Get Email Monitor Address Infos
        /// </summary>
        public EmailMonitorAddressInfoCollection EmailMonitorAddressInfos
        {
            get { return (EmailMonitorAddressInfoCollection)GetBOMEntities(CachedEntityType.EmailMonitorAddressInfoEntityType); }
        }

		public AssetTypeInfoCollection AssetTypeInfos
		{
			get	{
				return (AssetTypeInfoCollection)GetBOMEntities(CachedEntityType.AssetTypeInfoEntityType);}
		}

        public AssetTypeCollection AssetTypes
        {
            get
            {
                return (AssetTypeCollection)GetBOMEntities(CachedEntityType.AssetTypeEntityType);
            }
        }

        /// <summary>
        /// Uses the same collection class as AssetTypes, but passes the root asset type entity
        /// type, so the contents depend on that entity type alone.
        /// </summary>
        public AssetTypeCollection RootAssetTypes
        {
            get
            {
                return (AssetTypeCollection)GetBOMEntities(CachedEntityType.AssetRootTypeEntityType);
            }
        }

        public ProductTypeInfoCollection ProductTypeInfos
        {
            get
            {
                return (ProductTypeInfoCollection)GetBOMEntities(CachedEntityType.ProductTypeInfoEntityType);
            }
        }        

		public PublisherInfoCollection PublisherInfos
		{
			get	{ 			
				return (PublisherInfoCollection)GetBOMEntities(CachedEntityType.PublisherInfoEntityType);}
		}

		public SoftwareLicenseSourceTypeInfoCollection SoftwareLicenseSourceTypeInfos
		{
			get	{ 			
				return (SoftwareLicenseSourceTypeInfoCollection)GetBOMEntities(CachedEntityType.SoftwareLicenseSourceTypeInfoEntityType);}
		}

		public SoftwareLicenseTypeInfoCollection SoftwareLicenseTypeInfos
		{
			get	{ 			
				return (SoftwareLicenseTypeInfoCollection)GetBOMEntities(CachedEntityType.SoftwareLicenseTypeInfoEntityType);}
		}

        public ChangeManagementPolicyCollection ChangeManagementPolicies
        {
            get
            {
                return (ChangeManagementPolicyCollection)GetBOMEntities(CachedEntityType.ChangeManagementPolicyEntityType);
            }
        }

        public ApprovalWorkflowInfoCollection ApprovalWorkflowInfos
        {
            get
            {
                return (ApprovalWorkflowInfoCollection)GetBOMEntities(CachedEntityType.ApprovalWorkflowInfoEntityType);
            }
        }
	}

	internal class ComboBoxRelationship
	{
		public ComboBoxRelationship()
		{}



	}
}
