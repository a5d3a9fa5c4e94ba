namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;

	/// <summary>An entity picker whose drop-down is a grid of the entity's fields.</summary>
	public class EntitySearchGridLookUpEdit : EntitySearchLookUpEdit
	{
		/// <summary>Creates the picker.</summary>
		public EntitySearchGridLookUpEdit()
			: base(new BrariVanGridLookUpEdit())
		{
		}

		/// <summary>The grid look-up editor.</summary>
		[Browsable(false)]
		public new BrariVanGridLookUpEdit LookUpEdit
		{
			get { return (BrariVanGridLookUpEdit)Control; }
		}
	}
}
