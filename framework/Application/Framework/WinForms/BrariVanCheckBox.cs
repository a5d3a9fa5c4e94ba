namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A check box; unless <see cref="InheritReadOnly"/> is cleared it is disabled on a read-only form.</summary>
	public class BrariVanCheckBox : CheckBox
	{
		private bool _inheritReadOnly = true;

		/// <summary>False to keep the box usable when the form is read-only.</summary>
		[DefaultValue(true)]
		public bool InheritReadOnly
		{
			get { return _inheritReadOnly; }
			set { _inheritReadOnly = value; }
		}
	}
}
