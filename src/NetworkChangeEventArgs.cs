/*
 * Carries a changed Network and its change kind as editable-object event data.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class NetworkChangeEventArgs : EditableObjectChangeEventArgs
	{
		public Network Network
		{ get { return (Network)this.EditableObject; } }

		/// <summary>
		/// Both values go straight to the base; nothing is checked or stored here.
		/// </summary>
		public NetworkChangeEventArgs(Network network, EditableObjectChangeType editableObjectChangeType)
			: base(network, editableObjectChangeType)
		{ }
	}
}
