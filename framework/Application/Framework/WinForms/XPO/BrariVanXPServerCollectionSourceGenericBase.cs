namespace BrariVan.Application.Framework.WinForms.XPO
{
	using System.Collections;
	using System.ComponentModel;
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Core.BOM;
	using BrariVan.Core.DataAccess;
	using DevExpress.Xpo;

	/// <summary>
	/// A server-mode source for look-ups and grids: lists the <typeparamref name="TXPO"/> rows of the store and converts
	/// between a row id and its business object <typeparamref name="TBOM"/>.
	/// </summary>
	[DesignerCategory("Code")]
	public abstract class BrariVanXPServerCollectionSourceGenericBase<TXPO, TBOM> : XPServerCollectionSource, IBOMObjectCollectionSource
		where TXPO : class
		where TBOM : class
	{
		#region Constructors

		/// <summary>Creates the source; in a running client it lists the rows at once.</summary>
		protected BrariVanXPServerCollectionSourceGenericBase()
			: base(typeof(TXPO))
		{
			if (TDE.IsRunning)
				Reload();
		}

		#endregion

		#region Methods

		/// <summary>Lists the rows of the store again.</summary>
		public override void Reload()
		{
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				{
					SetList((IList)dbSession.Find<TXPO>());
				}
			}
			finally
			{
				dbSession.Close();
			}
		}

		/// <summary>Reads the business object with <paramref name="objectId"/>.</summary>
		protected abstract TBOM GetBOMObject(DBSession dbSession, int objectId);

		/// <summary>The id of <paramref name="bomObject"/>: its own id.</summary>
		protected virtual int GetBOMObjectId(DBSession dbSession, TBOM bomObject)
		{
			IBOMObject bom = bomObject as IBOMObject;
			return bom == null ? 0 : bom.Id;
		}

		/// <summary>The text that stands for <paramref name="bomObject"/>.</summary>
		protected virtual string GetBOMObjectStringValue(TBOM bomObject)
		{
			return bomObject == null ? null : bomObject.ToString();
		}

		object IBOMObjectCollectionSource.GetBOMObject(int objectId)
		{
			if (objectId <= 0)
				return null;
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				{
					return GetBOMObject(dbSession, objectId);
				}
			}
			finally
			{
				dbSession.Close();
			}
		}

		int IBOMObjectCollectionSource.GetBOMObjectId(object bomObject)
		{
			TBOM bom = bomObject as TBOM;
			if (bom == null)
				return 0;
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				{
					return GetBOMObjectId(dbSession, bom);
				}
			}
			finally
			{
				dbSession.Close();
			}
		}

		string IBOMObjectCollectionSource.GetBOMObjectStringValue(object bomObject)
		{
			return GetBOMObjectStringValue(bomObject as TBOM);
		}

		#endregion
	}
}
