/*
 * Carries a changed User and its change kind as editable-object event data.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class UserChangeEventArgs : EditableObjectChangeEventArgs
	{
		/// <summary>
		/// Typed getter; only a User can reach the base through the constructor.
		/// </summary>
		public User User
		{ get { return (User)this.EditableObject; } }

		public UserChangeEventArgs(User user, EditableObjectChangeType editableObjectChangeType)
			: base(user, editableObjectChangeType)
		{ }
	}
}
