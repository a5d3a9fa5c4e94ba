/*
 * Change event data for a policy, passing it and the change type to the base and exposing the
 * edited object typed as Policy.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class PolicyChangeEventArgs : EditableObjectChangeEventArgs
	{
		public PolicyChangeEventArgs(Policy policy, EditableObjectChangeType editableObjectChangeType) : base(policy, editableObjectChangeType) { }
		public Policy Policy { get { return (Policy) EditableObject; } }
	}
}
