/*
 * Supplies asset-info business objects to an XPO server-mode collection source by loading each one
 * by id through the administration add-in's inventory service.
 */
using System.ComponentModel;

using BrariVan.Application.Framework.WinForms.XPO;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Represents a component that interacts with <see cref="AssetInfo">Asset Info</see> business components.
    /// </summary>
    [DesignerCategory("Code")]
    public class AssetInfoXPServerCollectionSource : BrariVanXPServerCollectionSourceGenericBase<AssetInfoXPO, AssetInfo>
    {
        #region BOMXPServerCollectionSourceGenericBase Members

        /// <summary>
        /// The base class calls this with a session and an id. The service is resolved through
        /// AdministrationAddIn.Instance on every call, and the caller's session is passed along.
        /// </summary>
        protected override AssetInfo GetBOMObject(DBSession dbSession, int objectId)
        {
            return AdministrationAddIn.Instance.AdministrationModule.InventoryService.GetAssetInfo(dbSession, objectId);
        }

        #endregion BOMXPServerCollectionSourceGenericBase Members
    }
}
