/*
 * Lets a server-side collection map user records to ids and display text. An id comes from the
 * record itself or, failing that, from a lookup by full name, and the full name is the text shown.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.WinForms.XPO;
using System.ComponentModel;
using System.ComponentModel.Design;
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[DesignerCategory("Code")]
	public class UserInfoXPServerCollectionSource : BrariVanXPServerCollectionSourceGenericBase<UserInfoXPO, UserInfo>
	{
		protected override UserInfo GetBOMObject(DBSession dbSession, int objectId)
		{
			return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserInfo(dbSession, objectId);
		}

		/// <summary>
		/// Returns 0 for a null record, or when the full name matches no user or more than one, so
		/// only a unique name yields an id.
		/// </summary>
		protected override int GetBOMObjectId(DBSession dbSession, UserInfo userInfo)
		{
			int id = 0;
            
			if (userInfo != null)
			{
				if (userInfo.Id != 0)
				    id = userInfo.Id;
				else if (!string.IsNullOrEmpty(userInfo.FullName))
				{
					// full name is a persistent field, just make sure that our object exists uniquely
					try
					{
						User user = AdministrationAddIn.Instance.AdministrationModule.Service.GetUserByFullName(dbSession, userInfo.FullName);
						id = user.Id;
					}
					catch (ObjectNotFoundException)
					{
					}
					catch (MultipleObjectsFoundException)
					{
					}
				}
			}

			return id;
		}

		/// <summary>
		/// An empty full name gives null rather than an empty string.
		/// </summary>
		protected override string GetBOMObjectStringValue(UserInfo userInfo)
		{
			string stringValue = null;

			if (userInfo != null && !string.IsNullOrEmpty(userInfo.FullName))
			{
				stringValue = userInfo.FullName;
			}

			return stringValue;
		}
	}
}
