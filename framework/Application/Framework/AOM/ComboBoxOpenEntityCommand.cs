namespace BrariVan.Application.Framework.AOM
{
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM.Database;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// Opens the entity chosen in a combo box: <typeparamref name="TInfo"/> is its info (list) object,
	/// <typeparamref name="TBOM"/> the business object the edit dialog works on.
	/// </summary>
	public abstract class ComboBoxOpenEntityCommand<TInfo, TBOM> : OpenLookupTableEntityCommand
		where TInfo : class
		where TBOM : class
	{
		private const string NotInLookupTableMessage = "'{0}' is no longer in the {1} list.";

		/// <summary>Creates the command.</summary>
		protected ComboBoxOpenEntityCommand(ApplicationModule module)
			: base(module)
		{
		}

		/// <summary>Gets or sets the info object of the entity to open.</summary>
		public new TInfo InfoObject
		{
			get { return base.InfoObject as TInfo; }
			set { base.InfoObject = value; }
		}

		/// <summary>Gets or sets the info object after a saved edit; null otherwise.</summary>
		public new TInfo ModifiedInfoObject
		{
			get { return base.ModifiedInfoObject as TInfo; }
			set { base.ModifiedInfoObject = value; }
		}

		/// <summary>
		/// Reads the business object of <paramref name="infoObject"/> in a new session; null when it is gone.
		/// </summary>
		public TBOM RetrieveBOMObject(TInfo infoObject)
		{
			if (infoObject == null)
			{
				return null;
			}

			return DatabaseSessionScope.Run(delegate(DBSession session) { return GetBOMObject(session, infoObject); });
		}

		/// <summary>Reads the info object of the entity with <paramref name="id"/> in a new session.</summary>
		public TInfo RetrieveInfoObject(int id)
		{
			return DatabaseSessionScope.Run(delegate(DBSession session) { return GetInfoObject(session, id); });
		}

		/// <summary>Tells the user <paramref name="itemName"/> is not in the lookup table <paramref name="tableMetadataId"/>.</summary>
		protected void DisplayItemNotInLookupTableMessage(string itemName, int tableMetadataId)
		{
			string table = TDE.GetLabel(tableMetadataId);
			TDE.ShowDialog(string.Format(NotInLookupTableMessage, itemName, table), table, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>Reads the business object of <paramref name="infoObject"/>.</summary>
		protected abstract TBOM GetBOMObject(DBSession dbSession, TInfo infoObject);

		/// <summary>Reads the info object of the entity with <paramref name="id"/>.</summary>
		protected abstract TInfo GetInfoObject(DBSession dbSession, int id);
	}
}
