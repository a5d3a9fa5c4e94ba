#pragma warning disable 612 // the factories are the intended users of the operation constructor
namespace BrariVan.Core.Security
{
	/// <summary>An operation that gates creating a new record on the fly, from a search or pick list.</summary>
	public class AddOnTheFlySecurableOperation : SecurableOperation
	{
		internal AddOnTheFlySecurableOperation(string securityDomain, string name, string localizedName, SecurableOperationPermission defaultPermission)
			: base(securityDomain, name, localizedName, defaultPermission)
		{
		}
	}
}
