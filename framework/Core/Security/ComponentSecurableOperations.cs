#pragma warning disable 612 // the factories are the intended users of the operation constructor
namespace BrariVan.Core.Security
{
	/// <summary>
	/// The securable operations of one component: a derived class declares them as static fields
	/// and adds them in its constructor; <see cref="Operations"/> is what the component registers.
	/// </summary>
	public abstract class ComponentSecurableOperations
	{
		private readonly SecurableOperationCollection _operations = new SecurableOperationCollection();

		/// <summary>The component's operations.</summary>
		public SecurableOperationCollection Operations
		{
			get { return _operations; }
		}

		/// <summary>Adds an operation to <see cref="Operations"/>.</summary>
		protected void AddOperation(SecurableOperation operation)
		{
			_operations.Add(operation);
		}

		/// <summary>An operation that is denied unless a role allows it.</summary>
		public static SecurableOperation CreateOperation(string securityDomain, string name, string localizedName)
		{
			return new SecurableOperation(securityDomain, name, localizedName, SecurableOperationPermission.Denied);
		}

		/// <summary>An operation with the given default permission.</summary>
		public static SecurableOperation CreateOperation(string securityDomain, string name, string localizedName, SecurableOperationPermission defaultPermission)
		{
			return new SecurableOperation(securityDomain, name, localizedName, defaultPermission);
		}

		/// <summary>An add-on-the-fly operation with the given default permission.</summary>
		public static AddOnTheFlySecurableOperation CreateAddOnTheFlyOperation(string securityDomain, string name, string localizedName, SecurableOperationPermission defaultPermission)
		{
			return new AddOnTheFlySecurableOperation(securityDomain, name, localizedName, defaultPermission);
		}
	}
}
