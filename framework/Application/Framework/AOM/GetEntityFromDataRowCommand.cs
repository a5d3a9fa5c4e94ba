namespace BrariVan.Application.Framework.AOM
{
	/// <summary>
	/// Reads the entity of a grid row: <see cref="ApplicationCommand.Data"/> is the row,
	/// <see cref="KeyField"/> its id column; the entity's info object ends in <see cref="Result"/>.
	/// </summary>
	public abstract class GetEntityFromDataRowCommand : ApplicationCommand
	{
		/// <summary>The entity read.</summary>
		protected object _result;

		/// <summary>Creates the command.</summary>
		protected GetEntityFromDataRowCommand(ApplicationModule module)
			: base(module)
		{
		}

		/// <summary>Gets or sets the name of the row's id column.</summary>
		public string KeyField { get; set; }

		/// <summary>Gets or sets the entity read.</summary>
		public new object Result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>Copies the key field too.</summary>
		protected override void CloneProperties(ApplicationCommand command)
		{
			base.CloneProperties(command);
			GetEntityFromDataRowCommand target = command as GetEntityFromDataRowCommand;
			if (target != null)
			{
				target.KeyField = KeyField;
			}
		}
	}
}
