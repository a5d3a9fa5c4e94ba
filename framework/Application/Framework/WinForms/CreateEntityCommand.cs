namespace BrariVan.Application.Framework.WinForms
{
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.AOM.Database;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// A command that creates an entity (from a search box, a grid, …): it starts from
	/// <see cref="EntityName"/> and leaves the new entity and its info object in
	/// <see cref="NewEntity"/> and <see cref="NewEntityInfo"/>.
	/// </summary>
	public abstract class CreateEntityCommand : ApplicationCommand
	{
		/// <summary>Creates the command.</summary>
		protected CreateEntityCommand(ApplicationModule module)
			: base(module)
		{
		}

		/// <summary>Gets or sets the name typed for the new entity.</summary>
		public string EntityName { get; set; }

		/// <summary>Gets or sets the created entity; null when none was created.</summary>
		public object NewEntity { get; set; }

		/// <summary>Gets or sets the info object of the created entity.</summary>
		public object NewEntityInfo { get; set; }

		/// <summary>
		/// Reads the info object of the entity with <paramref name="id"/> in a new session.
		/// </summary>
		public object RefreshInfoObject(int id)
		{
			return DatabaseSessionScope.Run(delegate(DBSession session) { return GetInfoObject(session, id); });
		}

		/// <summary>Reads the info object of the entity with <paramref name="id"/>; none by default.</summary>
		protected virtual object GetInfoObject(DBSession dbSession, int id)
		{
			return null;
		}

		/// <summary>Copies the entity name too.</summary>
		protected override void CloneProperties(ApplicationCommand command)
		{
			base.CloneProperties(command);
			CreateEntityCommand target = command as CreateEntityCommand;
			if (target != null)
			{
				target.EntityName = EntityName;
			}
		}
	}
}
