namespace BrariVan.Application.Framework.AOM
{
	using System;

	using BrariVan.Core.Security;

	/// <summary>
	/// A module of an add-in: its commands, secureable operations, entity search items, menu items,
	/// navigation bar item and explorer. See <see cref="TDE"/> for the order the host drives it in.
	/// </summary>
	public abstract class ApplicationModule : IDisposable
	{
		#region Fields

		private readonly string _key;
		private readonly ApplicationAddIn _addIn;
		private readonly ApplicationCommandCollection _commands = new ApplicationCommandCollection();
		private readonly EntitySearchItemCollection _entitySearchItems = new EntitySearchItemCollection();
		private SecurableOperationCollection _secureableOperations = new SecurableOperationCollection();
		private bool _isVisible = true;
		private bool _initialized;
		private bool _disposed;

		#endregion

		/// <summary>
		/// Creates a module of <paramref name="addIn"/> with <paramref name="key"/> (its type's full name).
		/// </summary>
		protected ApplicationModule(string key, ApplicationAddIn addIn)
		{
			_key = key;
			_addIn = addIn;
		}

		#region Properties

		/// <summary>Gets the module key.</summary>
		public string Key
		{
			get { return _key; }
		}

		/// <summary>Gets the module name (its key).</summary>
		public string Name
		{
			get { return _key; }
		}

		/// <summary>Gets the add-in the module belongs to.</summary>
		public ApplicationAddIn AddIn
		{
			get { return _addIn; }
		}

		/// <summary>Gets the metadata id of the module name.</summary>
		public abstract int NameMetadataId { get; }

		/// <summary>Gets the metadata id of the module's menu name; -1 for none.</summary>
		public virtual int MenuNameMetadataId
		{
			get { return -1; }
		}

		/// <summary>Gets the localised module name.</summary>
		public string LocalizedName
		{
			get { return TDE.GetLabel(NameMetadataId); }
		}

		/// <summary>Gets the localised module name, as lists show it.</summary>
		public string DisplayName
		{
			get { return LocalizedName; }
		}

		/// <summary>Gets the module's commands by name.</summary>
		public ApplicationCommandCollection Commands
		{
			get { return _commands; }
		}

		/// <summary>Gets or sets the module's secureable operations.</summary>
		public SecurableOperationCollection SecureableOperations
		{
			get { return _secureableOperations; }
			set { _secureableOperations = value; }
		}

		/// <summary>Gets the items the entity search offers for this module.</summary>
		public EntitySearchItemCollection EntitySearchItems
		{
			get { return _entitySearchItems; }
		}

		/// <summary>Gets or sets whether the module shows in the navigation bar.</summary>
		public bool IsVisible
		{
			get { return _isVisible; }
			set { _isVisible = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Initialises the module once: <see cref="InitializeCore"/>, then <see cref="LoadCommands"/>.
		/// </summary>
		public void Initialize()
		{
			if (_initialized)
			{
				return;
			}
			_initialized = true;
			InitializeCore();
			LoadCommands();
		}

		/// <summary>Module specific initialisation.</summary>
		protected virtual void InitializeCore()
		{
		}

		/// <summary>Adds the module's commands to <see cref="Commands"/>.</summary>
		protected virtual void LoadCommands()
		{
		}

		/// <summary>Registers the module's operations with <see cref="TDE.Security"/>.</summary>
		public virtual void RegisterSecureableOperations()
		{
			TDE.Security.RegisterSecurableOperations(SecureableOperations);
		}

		/// <summary>Adds the module's items to the host's common menus (Tools, Help, ...).</summary>
		public virtual void AddCommonMenuItems(CommandBarCollection commandBars)
		{
		}

		/// <summary>Creates the module's explorer on the host's command bars; null for none.</summary>
		public abstract IExplorer CreateExplorer(CommandBarCollection commandBars);

		/// <summary>Creates the module's navigation bar item; null for none.</summary>
		public abstract NavigationBarItem CreateNavigationBarItem();

		/// <summary>Releases the module.</summary>
		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}
			_disposed = true;
			DisposeCore();
			_commands.Clear();
			GC.SuppressFinalize(this);
		}

		/// <summary>Module specific clean-up.</summary>
		protected virtual void DisposeCore()
		{
		}

		/// <summary>Returns the key.</summary>
		public override string ToString()
		{
			return _key;
		}

		#endregion
	}
}
