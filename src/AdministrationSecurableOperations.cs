/*
 * Registers the add-in's add-on-the-fly operations and a grid-view publishing operation with the
 * security layer inherited from the business-level AdministrationSecurableOperations. Each
 * operation is created in a static field initializer under the base class's security domain, with
 * a display name fetched from the add-in's localizer. The single instance, built during type
 * initialization, then adds these operations to itself. The publishing operation is added only
 * when the license allows a positive number of public grid views.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Administration;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class AdministrationSecurableOperations : Business.Administration.AdministrationSecurableOperations
	{
		#region Members

		/// <summary>
		/// Localizer ids for the operation display names; they must be initialized before the
		/// operation fields below, which C# guarantees by running static initializers in textual
		/// order.
		/// </summary>
		private static readonly int MetadataIDAddOnFlyTechnician = 1929;
		private static readonly int MetadataIDAddOnFlyVendor = 1930;
		private static readonly int MetadataIDAddOnFlyDepartment = 1931;
		private static readonly int MetadataIDAddOnFlyDepartmentNumber = 1932;
		private static readonly int MetadataIDAddOnFlyLocation = 1933;
		private static readonly int MetadataIDAddOnFlyUser = 1934;
		private static readonly int MetadataIDAddOnFlyUserLookup = 1936;
		private static readonly int MetadataIDAddOnFlyNetwork = 3881;
		private static readonly int MetadataIDPublishGridViews = 6926;

		/// <summary>
		/// Every operation field reads TDE.AddIns[AdministrationAddIn.Key] while the type
		/// initializes. The administration add-in must therefore be registered before anything
		/// first touches this class, for example AdministrationSearchItems reading
		/// AddOnTheFlyDepartment.
		/// </summary>
		public static readonly AddOnTheFlySecurableOperation AddOnTheFlyTechnician = ComponentSecurableOperations.CreateAddOnTheFlyOperation(Business.Administration.AdministrationSecurableOperations.SecurityDomain,
					   "AddOnTheFlyTechnician", TDE.AddIns[AdministrationAddIn.Key].Localizer[MetadataIDAddOnFlyTechnician], SecurableOperationPermission.Add);

		public static readonly AddOnTheFlySecurableOperation AddOnTheFlyVendor = ComponentSecurableOperations.CreateAddOnTheFlyOperation(Business.Administration.AdministrationSecurableOperations.SecurityDomain,
					   "AddOnTheFlyVendor", TDE.AddIns[AdministrationAddIn.Key].Localizer[MetadataIDAddOnFlyVendor], SecurableOperationPermission.Add);

		public static readonly AddOnTheFlySecurableOperation AddOnTheFlyDepartment = ComponentSecurableOperations.CreateAddOnTheFlyOperation(Business.Administration.AdministrationSecurableOperations.SecurityDomain,
			"AddOnTheFlyDepartment", TDE.AddIns[AdministrationAddIn.Key].Localizer[MetadataIDAddOnFlyDepartment], SecurableOperationPermission.Add);

		public static readonly AddOnTheFlySecurableOperation AddOnTheFlyDepartmentNumber = ComponentSecurableOperations.CreateAddOnTheFlyOperation(Business.Administration.AdministrationSecurableOperations.SecurityDomain,
			"AddOnTheFlyDepartmentNumber", TDE.AddIns[AdministrationAddIn.Key].Localizer[MetadataIDAddOnFlyDepartmentNumber], SecurableOperationPermission.Add);

		public static readonly AddOnTheFlySecurableOperation AddOnTheFlyLocation = ComponentSecurableOperations.CreateAddOnTheFlyOperation(Business.Administration.AdministrationSecurableOperations.SecurityDomain,
			"AddOnTheFlyLocation", TDE.AddIns[AdministrationAddIn.Key].Localizer[MetadataIDAddOnFlyLocation], SecurableOperationPermission.Add);

		public static readonly AddOnTheFlySecurableOperation AddOnTheFlyUser = ComponentSecurableOperations.CreateAddOnTheFlyOperation(Business.Administration.AdministrationSecurableOperations.SecurityDomain,
			"AddOnTheFlyUser", TDE.AddIns[AdministrationAddIn.Key].Localizer[MetadataIDAddOnFlyUser], SecurableOperationPermission.Add);

		public static readonly AddOnTheFlySecurableOperation AddOnTheFlyUserLookup = ComponentSecurableOperations.CreateAddOnTheFlyOperation(Business.Administration.AdministrationSecurableOperations.SecurityDomain,
			"AddOnTheFlyUserLookup", TDE.AddIns[AdministrationAddIn.Key].Localizer[MetadataIDAddOnFlyUserLookup], SecurableOperationPermission.Add);

		public static readonly AddOnTheFlySecurableOperation AddOnTheFlyNetwork = ComponentSecurableOperations.CreateAddOnTheFlyOperation(Business.Administration.AdministrationSecurableOperations.SecurityDomain,
			"AddOnTheFlyNetwork", TDE.AddIns[AdministrationAddIn.Key].Localizer[MetadataIDAddOnFlyNetwork], SecurableOperationPermission.Add);

		/// <summary>
		/// A plain operation rather than an add-on-the-fly one, created with no explicit permission
		/// argument.
		/// </summary>
		public static readonly SecurableOperation PublishGridViews = ComponentSecurableOperations.CreateOperation(Business.Administration.AdministrationSecurableOperations.SecurityDomain,
			"PublishGridViews", TDE.AddIns[AdministrationAddIn.Key].Localizer[MetadataIDPublishGridViews]);

		#endregion Members

		/// <summary>
		/// Adds all eight add-on-the-fly operations unconditionally; the constructor is protected,
		/// so only this type and its subclasses can create instances.
		/// </summary>
		protected AdministrationSecurableOperations()
		{
			AddOperation(AddOnTheFlyTechnician);
			AddOperation(AddOnTheFlyVendor);
			AddOperation(AddOnTheFlyDepartment);
			AddOperation(AddOnTheFlyDepartmentNumber);
			AddOperation(AddOnTheFlyLocation);
			AddOperation(AddOnTheFlyUser);
			AddOperation(AddOnTheFlyUserLookup);
			AddOperation(AddOnTheFlyNetwork);

			// Example: a licensed quantity of 0 leaves PublishGridViews out of this instance's
			// operations, although the static field still exists; a quantity of 1 or more adds it.
			if (TDE.Licensing.GetItemQuantity(LicenseItemName.PublicGridViewCount) > 0)
			{
				AddOperation(PublishGridViews);
			}
		}
		#region Singleton

		/// <summary>
		/// Must stay below the operation fields: static initializers run in textual order, so if
		/// this line came first the constructor would call AddOperation with null fields.
		/// </summary>
		private static AdministrationSecurableOperations _instance = new AdministrationSecurableOperations();

		public static AdministrationSecurableOperations Instance
		{
			get
			{
				return _instance;
			}
		}

		#endregion Singleton
	}
}
