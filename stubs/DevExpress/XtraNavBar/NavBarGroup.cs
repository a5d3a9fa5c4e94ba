// Stands in for DevExpress XtraNavBar (NavBarGroup).
namespace DevExpress.XtraNavBar
{
	/// <summary>A group of links with a header that expands and collapses it.</summary>
	public class NavBarGroup : NavElement
	{
		private bool _expanded;

		/// <summary>An empty group.</summary>
		public NavBarGroup()
		{
			ItemLinks = new NavLinkCollection(this);
		}

		/// <summary>An empty group showing <paramref name="caption"/>.</summary>
		public NavBarGroup(string caption) : this()
		{
			Caption = caption;
		}

		/// <summary>The links.</summary>
		public NavLinkCollection ItemLinks { get; private set; }

		/// <summary>How links are laid out.</summary>
		public NavBarGroupStyle GroupStyle { get; set; }

		/// <summary>Whether the links show.</summary>
		public bool Expanded { get { return _expanded; } set { _expanded = value; Changed(); } }
	}
}
