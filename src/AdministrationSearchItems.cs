/*
 * Builds and keeps the entity search descriptors that the add-in's search dialogs use for users,
 * requestors, departments, locations and technicians. Each public Create method fills a descriptor
 * with a localized display name, command names, dialog metadata from AdministrationSearchMetadata,
 * grid table and view keys, column widths, an add-on-the-fly operation from
 * AdministrationSecurableOperations and an icon. It then sets the module and stores the descriptor
 * where the matching property can return it. Column widths start as hard-coded defaults in lazily
 * built static dictionaries, which LoadColumnsWidthFromConfiguration can overwrite or extend from
 * configuration. All state is static and shared by every caller.
 */
using System.Collections.Generic;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public static class AdministrationSearchItems
	{
		/// <summary>
		/// Label ids passed to the add-in localizer to get each descriptor's display name.
		/// </summary>
		private const int UserMetadataId = 742;
		private const int LocationMetadataId = 744;
		private const int DepartmentMetadataId = 743;
		private const int TechnicianMetadataId = 1968;
		private const int NetworkMetadataId = -1;

		/// <summary>
		/// Grid table names and grid view keys are copied onto the descriptors; this class uses
		/// them nowhere else.
		/// </summary>
		private const string DepartmentSearchItemTableName = "dept";
		private const string DepartmentSearchGridViewKey = "DepartmentSearchView";
		private const string UserSearchItemTableName = "tiuser";
		private const string UserSearchGridViewKey = "UserSearchView";
		private const string LocationSearchItemTableName = "location";
		private const string LocationSearchGridViewKey = "LocationSearchView";
		private const string TechnicianSearchItemTableName = "STAF";
		private const string TechnicianSearchGridViewKey = "TechnicianSearchView";

		/// <summary>
		/// Names of the configuration subsections and the attribute that
		/// LoadColumnsWidthFromConfiguration reads; the dialog setup subsection holds one
		/// subsection per entity, and each of those holds one parameter per column.
		/// </summary>
		private const string SearchDialogColumnSetUpSection = "SearchDialogColumnSetUp";
		private const string ColumnWidthSection = "columnWidth";
		private const string DepartmentSection = "Department";
		private const string UserSection = "User";
		private const string LocationSection = "Location";
		private const string TechnicianSection = "Technician";

		#region Member Variables
		/// <summary>
		/// Maps from column name to width; each stays null until its property first builds it with
		/// defaults.
		/// </summary>
		private static Dictionary<string, int> _searchTechnicianDialogColumnsWidth = null;
		private static Dictionary<string, int> _searchUserDialogColumnsWidth = null;
		private static Dictionary<string, int> _searchLocationDialogColumnsWidth = null;
		private static Dictionary<string, int> _searchDepartmentDialogColumnsWidth = null;
		
		/// <summary>
		/// The last descriptor built by each public Create method; each is null until that method
		/// has run and is replaced on every later call.
		/// </summary>
		private static EntitySearchItem _userEntitySearchItem;
		private static EntitySearchItem _requestorEntitySearchItem;
		private static EntitySearchItem _locationEntitySearchItem;
		private static EntitySearchItem _depatmentEntitySearchItem;
		private static EntitySearchItem _technicianEntitySearchItem;
		#endregion

		#region Properties

		/// <summary>
		/// Builds the technician defaults on first read and then returns the same dictionary object
		/// every time, so changes made by configuration loading persist for later reads.
		/// </summary>
		public static Dictionary<string, int> SearchTechnicianColumnsWidths
		{
			get
			{
				if (_searchTechnicianDialogColumnsWidth == null)
				{
					_searchTechnicianDialogColumnsWidth = new Dictionary<string, int>();
					_searchTechnicianDialogColumnsWidth.Add("NAME", 175);
					_searchTechnicianDialogColumnsWidth.Add("TITLE", 175);
					_searchTechnicianDialogColumnsWidth.Add("DEPT", 150);
					_searchTechnicianDialogColumnsWidth.Add("DEPT_NUM", 80);
					_searchTechnicianDialogColumnsWidth.Add("PHONE", 80);
				}
				return _searchTechnicianDialogColumnsWidth;
			}
		}

		/// <summary>
		/// User defaults hold only the two department columns; other columns get a width here only
		/// if configuration adds one.
		/// </summary>
		public static Dictionary<string, int> SearchUserColumnsWidths
		{
			get
			{
				if (_searchUserDialogColumnsWidth == null)
				{
					_searchUserDialogColumnsWidth = new Dictionary<string, int>();
					_searchUserDialogColumnsWidth.Add("DEPT", 126);
					_searchUserDialogColumnsWidth.Add("DEPT_NUM", 154);
				}
				return _searchUserDialogColumnsWidth;
			}
		}

		public static Dictionary<string, int> SearchLocationColumnsWidths
		{
			get
			{
				if (_searchLocationDialogColumnsWidth == null)
				{
					_searchLocationDialogColumnsWidth = new Dictionary<string, int>();
					_searchLocationDialogColumnsWidth.Add("LOCATION", 154);
				}
				return _searchLocationDialogColumnsWidth;
			}
		}

		/// <summary>
		/// Same default keys and widths as the user map, but a separate dictionary, so configuring
		/// one entity does not change the other.
		/// </summary>
		public static Dictionary<string, int> SearchDeptColumnsWidths
		{
			get
			{
				if (_searchDepartmentDialogColumnsWidth == null)
				{
					_searchDepartmentDialogColumnsWidth = new Dictionary<string, int>();
					_searchDepartmentDialogColumnsWidth.Add("DEPT", 126);
					_searchDepartmentDialogColumnsWidth.Add("DEPT_NUM", 154);
				}
				return _searchDepartmentDialogColumnsWidth;
			}
		}

		/// <summary>
		/// Returns null until CreateUserEntitySearchItem(module, isVisible) has been called.
		/// </summary>
		public static EntitySearchItem UserEntitySearchItem
		{
			get
			{
				return _userEntitySearchItem;
			}
		}

		public static EntitySearchItem RequestorEntitySearchItem
		{
			get
			{
				return _requestorEntitySearchItem;
			}
		}

		public static EntitySearchItem LocationEntitySearchItem
		{
			get
			{
				return _locationEntitySearchItem;
			}
		}

		public static EntitySearchItem DepartmentEntitySearchItem
		{
			get
			{
				return _depatmentEntitySearchItem;
			}
		}

		public static EntitySearchItem TechnicianEntitySearchItem
		{
			get
			{
				return _technicianEntitySearchItem;
			}
		}
		#endregion

		#region Public Methods
		
		/// <summary>
		/// Builds a fresh user descriptor, assigns the module and stores the descriptor for
		/// UserEntitySearchItem; calling again replaces the stored one. The other public Create
		/// methods follow the same three steps.
		/// </summary>
		public static EntitySearchItem CreateUserEntitySearchItem(ApplicationModule module, bool isVisible)
		{
			EntitySearchItem userEntitySearchItem = CreateUserEntitySearchItem(isVisible);
			userEntitySearchItem.Module = module;
			_userEntitySearchItem = userEntitySearchItem;
			return userEntitySearchItem;
		}

		/// <summary>
		/// The requestor descriptor is a user descriptor with its key and dialog metadata replaced,
		/// so it keeps the user commands, grid, column widths and icon.
		/// </summary>
		public static EntitySearchItem CreateRequestorEntitySearchItem(ApplicationModule module, bool isVisible)
		{
			EntitySearchItem requestorEntitySearchItem = CreateRequestorEntitySearchItem(isVisible);
			requestorEntitySearchItem.Module = module;
			_requestorEntitySearchItem = requestorEntitySearchItem;
			return requestorEntitySearchItem;
		}

		public static EntitySearchItem CreateDepartmentEntitySearchItem(ApplicationModule module, bool isVisible)
		{
			EntitySearchItem deptEntitySearchItem = CreateDepartmentEntitySearchItem(isVisible);
			deptEntitySearchItem.Module = module;
			_depatmentEntitySearchItem = deptEntitySearchItem;
			return deptEntitySearchItem;
		}

		public static EntitySearchItem CreateLocationEntitySearchItem(ApplicationModule module, bool isVisible)
		{
			EntitySearchItem locationEntitySearchItem = CreateLocationEntitySearchItem(isVisible);
			locationEntitySearchItem.Module = module;
			_locationEntitySearchItem = locationEntitySearchItem;
			return locationEntitySearchItem;

		}
		public static EntitySearchItem CreateTechnicianEntitySearchItem(ApplicationModule module, bool isVisible)
		{
			EntitySearchItem technicianEntitySearchItem = CreateTechnicianEntitySearchItem(isVisible);
			technicianEntitySearchItem.Module = module;
			_technicianEntitySearchItem = technicianEntitySearchItem;
			return technicianEntitySearchItem;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Reads AdministrationAddIn.Instance.Localizer at call time, so the add-in instance must
		/// exist before any descriptor is built. The first reference to
		/// AdministrationSecurableOperations here also runs that class's static setup.
		/// </summary>
		private static EntitySearchItem CreateDepartmentEntitySearchItem(bool isVisible)
		{
			EntitySearchItem returnValue = new EntitySearchItem();
			returnValue.Key = typeof(Department).FullName;
			returnValue.IsVisible = isVisible;
			returnValue.DisplayName = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DepartmentMetadataId);
			returnValue.CreateCommandName = "NewDepartment";
			returnValue.DataRowConversionCommandName = "GetDepartmentFromDataRow";
			returnValue.EditCommandName = "OpenDepartment";
			returnValue.SearchCommandName = "SearchDepartments";
			returnValue.EntitySearchMetadata = AdministrationSearchMetadata.DepartmentEntitySearchMetadataIds;
			returnValue.GridTableName = DepartmentSearchItemTableName;
			returnValue.GridViewKey = DepartmentSearchGridViewKey;
			// Reading the property here builds the department defaults if they do not exist yet.
			returnValue.ColumnWidths = SearchDeptColumnsWidths;
			returnValue.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartment;
			returnValue.Image = Properties.Resources.Departments_16x16.ToBitmap();
			return returnValue;
		}

		private static EntitySearchItem CreateTechnicianEntitySearchItem(bool isVisible)
		{
			EntitySearchItem returnValue = new EntitySearchItem();
			returnValue.Key = typeof(Technician).FullName;
			returnValue.IsVisible = isVisible;
			returnValue.DisplayName = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(TechnicianMetadataId);
			returnValue.CreateCommandName = "NewTechnician";
			returnValue.DataRowConversionCommandName = "GetTechnicianFromDataRow";
			returnValue.EditCommandName = "OpenTechnician";
			returnValue.SearchCommandName = "SearchTechnicians";
			returnValue.EntitySearchMetadata = AdministrationSearchMetadata.TechnicianEntitySearchMetadataIds;
			returnValue.GridTableName = TechnicianSearchItemTableName;
			returnValue.GridViewKey = TechnicianSearchGridViewKey;
			returnValue.ColumnWidths = SearchTechnicianColumnsWidths;
			returnValue.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyTechnician;
			returnValue.Image = Properties.Resources.technician_16.ToBitmap();
			return returnValue;
		}

		private static EntitySearchItem CreateLocationEntitySearchItem(bool isVisible)
		{
			EntitySearchItem returnValue = new EntitySearchItem();
			returnValue.Key = typeof(Location).FullName;
			returnValue.IsVisible = isVisible;
			returnValue.DisplayName = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LocationMetadataId);
			returnValue.CreateCommandName = "NewLocation";
			returnValue.DataRowConversionCommandName = "GetLocationFromDataRow";
			returnValue.EditCommandName = "OpenLocation";
			returnValue.SearchCommandName = "SearchLocations";
			returnValue.EntitySearchMetadata = AdministrationSearchMetadata.LocationEntitySearchMetadataIds;
			returnValue.GridTableName = LocationSearchItemTableName;
			returnValue.GridViewKey = LocationSearchGridViewKey;
			returnValue.ColumnWidths = SearchLocationColumnsWidths;
			returnValue.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyLocation;
			returnValue.Image = Properties.Resources.Locations_16x16.ToBitmap();
			return returnValue;
		}

		private static EntitySearchItem CreateUserEntitySearchItem(bool isVisible)
		{
			EntitySearchItem returnValue = new EntitySearchItem();
			returnValue.Key = typeof(User).FullName;
			returnValue.IsVisible = isVisible;
			returnValue.DisplayName = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(UserMetadataId);
			returnValue.CreateCommandName = "NewUser";
			returnValue.DataRowConversionCommandName = "GetUserFromDataRow";
			returnValue.EditCommandName = "OpenUser";
			returnValue.SearchCommandName = "SearchUsers";
			returnValue.EntitySearchMetadata = AdministrationSearchMetadata.UserEntitySearchMetadataIds;
			returnValue.GridTableName = UserSearchItemTableName;
			returnValue.GridViewKey = UserSearchGridViewKey;
			returnValue.ColumnWidths = SearchUserColumnsWidths;
			returnValue.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUser;
			returnValue.Image = Properties.Resources.user_16.ToBitmap();
			return returnValue;
		}

		/// <summary>
		/// The key is replaced with a fixed string rather than a type name, so this descriptor can
		/// be told apart from the user descriptor, whose key is typeof(User).FullName.
		/// </summary>
		private static EntitySearchItem CreateRequestorEntitySearchItem(bool isVisible)
		{
			EntitySearchItem returnValue = CreateUserEntitySearchItem(isVisible);
			returnValue.Key = "Requestor";
			returnValue.EntitySearchMetadata = AdministrationSearchMetadata.RequestorEntitySearchMetadataIds;
			return returnValue;
		}

		/// <summary>
		/// Copies each parameter's columnWidth attribute into the map, replacing the width for a
		/// column name already present or adding a new entry. Example: a User parameter named DEPT
		/// with columnWidth 200 turns the default 126 into 200, and one named EMAIL with 90 adds
		/// EMAIL = 90. A null section leaves the map unchanged. A value that int.Parse cannot read
		/// throws, and entries already copied stay in place.
		/// </summary>
		private static void LoadColumnWidthDictionaryFromConfiguration(Dictionary<string, int> searchDictionary, ConfigurationSection configurationSection)
		{
			if (configurationSection != null)
			{
				Dictionary<string, ConfigurationParameter>.ValueCollection configParameters = configurationSection.GetParameters().Values;

				foreach (ConfigurationParameter parameter in configParameters)
				{
					// Add would throw for a column that already has a default, so existing keys
					// are overwritten through the indexer instead.
					if (searchDictionary.ContainsKey(parameter.Name))
					{
						searchDictionary[parameter.Name] = int.Parse(parameter.GetAttribute(ColumnWidthSection).ToString());
					}
					else
					{
						searchDictionary.Add(parameter.Name, int.Parse(parameter.GetAttribute(ColumnWidthSection).ToString()));
					}
				}
			}
		}

		/// <summary>
		/// Applies the SearchDialogColumnSetUp subsection of the add-in configuration to the four
		/// width maps in the order department, user, location, technician. Every exception is
		/// swallowed, including one caused by a null addInConfig. The first failure therefore
		/// silently skips the remaining entities and leaves earlier changes in effect. Example: a
		/// bad width in the Department section leaves all user, location and technician defaults
		/// untouched.
		/// </summary>
		public static void LoadColumnsWidthFromConfiguration(ConfigurationSection addInConfig)
		{
			try
			{
				ConfigurationSection dialogSetup = addInConfig.GetSubsection(SearchDialogColumnSetUpSection);
				// A null setup section leaves every default as it is; a null per-entity section is
				// handled inside the helper.
				if (dialogSetup != null)
				{
					ConfigurationSection configSection = dialogSetup.GetSubsection(DepartmentSection);
					LoadColumnWidthDictionaryFromConfiguration(SearchDeptColumnsWidths, configSection);

					configSection = dialogSetup.GetSubsection(UserSection);
					LoadColumnWidthDictionaryFromConfiguration(SearchUserColumnsWidths, configSection);

					configSection = dialogSetup.GetSubsection(LocationSection);
					LoadColumnWidthDictionaryFromConfiguration(SearchLocationColumnsWidths, configSection);

					configSection = dialogSetup.GetSubsection(TechnicianSection);
					LoadColumnWidthDictionaryFromConfiguration(SearchTechnicianColumnsWidths, configSection);
				}
			}
			catch
			{
			}
		}
		#endregion
	}
}
