namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>The tool strips a user may show or hide (<see cref="StripsToShow"/>) and the one selected among them.</summary>
	public class CustomizeToolStrip : Component
	{
		/// <summary>Creates the component in <paramref name="container"/>.</summary>
		public CustomizeToolStrip(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The tool strip selected in the list.</summary>
		[DefaultValue(null)]
		public ToolStrip SelectedToolStrip { get; set; }

		/// <summary>The tool strips the user can show or hide.</summary>
		[DefaultValue(null)]
		public ToolStrip[] StripsToShow { get; set; }
	}
}
