namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.Generic;

	/// <summary>
	/// A search: <see cref="ApplicationCommand.Data"/> is the text searched for, the results (a
	/// DataSet) end in <see cref="ApplicationCommand.Result"/>; <see cref="SearchAttributes"/> tune it.
	/// </summary>
	public abstract class SearchCommand : ApplicationCommand
	{
		/// <summary>Creates the command.</summary>
		protected SearchCommand(ApplicationModule module)
			: base(module)
		{
		}

		/// <summary>Gets or sets options of the search by name; may be null.</summary>
		public Dictionary<string, object> SearchAttributes { get; set; }

		/// <summary>Copies the attributes too.</summary>
		protected override void CloneProperties(ApplicationCommand command)
		{
			base.CloneProperties(command);
			SearchCommand target = command as SearchCommand;
			if (target != null)
			{
				target.SearchAttributes = SearchAttributes;
			}
		}
	}
}
