namespace BrariVan.Application.Framework.WinForms
{
	using BrariVan.Application.Framework.AOM;

	/// <summary>
	/// A command that opens an entity of a lookup table for editing, chosen by
	/// <see cref="EntityId"/> or <see cref="InfoObject"/>; the edited info object ends in
	/// <see cref="ModifiedInfoObject"/>.
	/// </summary>
	public abstract class OpenLookupTableEntityCommand : ApplicationCommand
	{
		/// <summary>Creates the command.</summary>
		protected OpenLookupTableEntityCommand(ApplicationModule module)
			: base(module)
		{
		}

		/// <summary>Gets or sets the id of the entity to open.</summary>
		public int EntityId { get; set; }

		/// <summary>Gets or sets the info object of the entity to open.</summary>
		public object InfoObject { get; set; }

		/// <summary>Gets or sets the info object after a saved edit; null otherwise.</summary>
		public object ModifiedInfoObject { get; set; }

		/// <summary>Copies the entity id and info object too.</summary>
		protected override void CloneProperties(ApplicationCommand command)
		{
			base.CloneProperties(command);
			OpenLookupTableEntityCommand target = command as OpenLookupTableEntityCommand;
			if (target != null)
			{
				target.EntityId = EntityId;
				target.InfoObject = InfoObject;
			}
		}
	}
}
