/*
 * Supplies the localization id sets that label each entity's search dialog, one
 * EntitySearchMetadata per entity. Each property builds its object on first read and returns the
 * cached instance afterwards, so AdministrationSearchItems and any other caller share one object
 * per entity.
 */
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public static class AdministrationSearchMetadata
	{
		/// <summary>
		/// Cache fields; each is null until the matching property first runs.
		/// </summary>
		private static EntitySearchMetadata _userEntitySearchMetadataIds;
		private static EntitySearchMetadata _requestorEntitySearchMetadataIds;
		private static EntitySearchMetadata _locationEntitySearchMetadataIds;
		private static EntitySearchMetadata _departmentEntitySearchMetadataIds;
		private static EntitySearchMetadata _technicianEntitySearchMetadataIds;

		public static EntitySearchMetadata UserEntitySearchMetadataIds
		{
			get
			{
				if (_userEntitySearchMetadataIds == null)
				{
					_userEntitySearchMetadataIds = CreateUserEntitySearchMetadataIds();
				}

				return _userEntitySearchMetadataIds;
			}
		}

		/// <summary>
		/// Requestor metadata is kept apart from user metadata; AdministrationSearchItems builds
		/// the requestor descriptor from the user one and then swaps in this set.
		/// </summary>
		public static EntitySearchMetadata RequestorEntitySearchMetadataIds
		{
			get
			{
				if (_requestorEntitySearchMetadataIds == null)
				{
					_requestorEntitySearchMetadataIds = CreateRequestorEntitySearchMetadataIds();
				}

				return _requestorEntitySearchMetadataIds;
			}
		}

		public static EntitySearchMetadata LocationEntitySearchMetadataIds
		{
			get
			{
				if (_locationEntitySearchMetadataIds == null)
				{
					_locationEntitySearchMetadataIds = CreateLocationEntitySearchMetadataIds();
				}
				
				return _locationEntitySearchMetadataIds;
			}
		}

		public static EntitySearchMetadata DepartmentEntitySearchMetadataIds
		{
			get
			{
				if (_departmentEntitySearchMetadataIds == null)
				{
					_departmentEntitySearchMetadataIds = CreateDepartmentEntitySearchMetadataIds();
				}

				return _departmentEntitySearchMetadataIds;
			}
		}

		/// <summary>
		/// Read by AdministrationSearchItems when it builds the technician descriptor.
		/// </summary>
		public static EntitySearchMetadata TechnicianEntitySearchMetadataIds
		{
			get
			{
				if (_technicianEntitySearchMetadataIds == null)
				{
					_technicianEntitySearchMetadataIds = CreateTechnicianEntitySearchMetadataIds();
				}

				return _technicianEntitySearchMetadataIds;
			}
		}

		/// <summary>
		/// The technician, user, location and department sets share the accept, cancel and
		/// search-in ids. They differ in form, description, grid and new-button ids, and the
		/// technician set also differs in its help, search button and text box ids.
		/// </summary>
		private static EntitySearchMetadata CreateTechnicianEntitySearchMetadataIds()
		{
			return new EntitySearchMetadata
			{
				AcceptButtonIdForEntitySearch = 152,
				AcceptButtonIdForModuleSearch = 211,
				CancelButtonId = 153,
				DescriptionLabelId = 1448,
				FormId = 1447,
				GridLabelId = 1731,
				HelpButtonId = 1449,
				NewButtinId = 1728,
				SearchButtonId = 1730,
				SearchTextBoxId = 1729,
				SearchInComboBoxId = 207,
			};
		}

		/// <summary>
		/// Uses one id for both accept buttons and sets no SearchInComboBoxId, so that property
		/// keeps whatever default EntitySearchMetadata gives it.
		/// </summary>
		private static EntitySearchMetadata CreateRequestorEntitySearchMetadataIds()
		{
			return new EntitySearchMetadata
			{
				AcceptButtonIdForEntitySearch = 2974,
				AcceptButtonIdForModuleSearch = 2974,
				CancelButtonId = 2975,
				DescriptionLabelId = 2968,
				FormId = 2967,
				GridLabelId = 2972,
				HelpButtonId = 2973,
				NewButtinId = 2971,
				SearchButtonId = 2970,
				SearchTextBoxId = 2969,
			};
		}

		/// <summary>
		/// The user, location and department sets differ only in their form, description, grid
		/// label and new-button ids.
		/// </summary>
		private static EntitySearchMetadata CreateUserEntitySearchMetadataIds()
		{
			return new EntitySearchMetadata
			{
				AcceptButtonIdForEntitySearch = 152,
				AcceptButtonIdForModuleSearch = 211,
				CancelButtonId = 153,
				DescriptionLabelId = 148,
				FormId = 147,
				GridLabelId = 601,
				HelpButtonId = 151,
				NewButtinId = 440,
				SearchButtonId = 150,
				SearchTextBoxId = 149,
				SearchInComboBoxId = 207,
			};
		}

		private static EntitySearchMetadata CreateLocationEntitySearchMetadataIds()
		{
			return new EntitySearchMetadata
			{
				AcceptButtonIdForEntitySearch = 152,
				AcceptButtonIdForModuleSearch = 211,
				CancelButtonId = 153,
				DescriptionLabelId = 314,
				FormId = 313,
				GridLabelId = 602,
				HelpButtonId = 151,
				NewButtinId = 441,
				SearchButtonId = 150,
				SearchTextBoxId = 149,
				SearchInComboBoxId = 207,
			};
		}

		private static EntitySearchMetadata CreateDepartmentEntitySearchMetadataIds()
		{
			return new EntitySearchMetadata
			{
				AcceptButtonIdForEntitySearch = 152,
				AcceptButtonIdForModuleSearch = 211,
				CancelButtonId = 153,
				DescriptionLabelId = 312,
				FormId = 311,
				GridLabelId = 603,
				HelpButtonId = 151,
				NewButtinId = 442,
				SearchButtonId = 150,
				SearchTextBoxId = 149,
				SearchInComboBoxId = 207,
			};
		}
	}
}
