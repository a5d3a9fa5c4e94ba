namespace BrariVan.Application.Framework.AOM
{
	using System;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.Validation;
	using BrariVan.Core.Configuration;
	using BrariVan.Core.Localization;

	/// <summary>
	/// An add-in the technician client loads. The host calls <see cref="Initialize"/>, then
	/// <see cref="LoadModules"/> (which adds the modules with <see cref="AddModule"/>), and
	/// <see cref="Dispose"/> at shut-down.
	/// </summary>
	public abstract class ApplicationAddIn : IDisposable
	{
		#region Fields

		private readonly ApplicationModuleCollection _modules = new ApplicationModuleCollection();
		private ConfigurationSection _configuration;
		private Localizer _localizer;
		private bool _initialized;
		private bool _disposed;

		#endregion

		#region Properties

		/// <summary>Gets the add-in key: its type's full name.</summary>
		public string Key
		{
			get { return GetType().FullName; }
		}

		/// <summary>Gets the metadata id of the add-in name.</summary>
		public abstract int NameMetadataId { get; }

		/// <summary>Gets the localised add-in name.</summary>
		public string LocalizedName
		{
			get { return Localizer.GetLabelLocalized(NameMetadataId); }
		}

		/// <summary>Gets the modules this add-in loaded.</summary>
		public ApplicationModuleCollection Modules
		{
			get { return _modules; }
		}

		/// <summary>Gets the add-in's configuration section (stored under its key).</summary>
		public ConfigurationSection Configuration
		{
			get
			{
				if (_configuration == null)
				{
					_configuration = ConfigurationSection.Load(Key);
				}
				return _configuration;
			}
		}

		/// <summary>Gets the localizer for the add-in's labels.</summary>
		public Localizer Localizer
		{
			get
			{
				if (_localizer == null)
				{
					_localizer = TDE.Localizer;
				}
				return _localizer;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Initialises the add-in once (see <see cref="InitializeCore"/>).
		/// </summary>
		public void Initialize()
		{
			if (_initialized)
			{
				return;
			}
			InitializeCore();
			_initialized = true;
		}

		/// <summary>Add-in specific initialisation.</summary>
		protected virtual void InitializeCore()
		{
		}

		/// <summary>Creates and adds the add-in's modules.</summary>
		public abstract void LoadModules();

		/// <summary>
		/// Adds <paramref name="module"/> to this add-in and to <see cref="TDE.Modules"/>; returns it.
		/// The host initialises the modules once <see cref="LoadModules"/> has added them all.
		/// </summary>
		protected ApplicationModule AddModule(ApplicationModule module)
		{
			Guard.NotNull(module, "module");

			_modules[module.Key] = module;
			TDE.Modules[module.Key] = module;
			return module;
		}

		/// <summary>
		/// Shows the message <paramref name="textMetadataId"/> titled <paramref name="captionMetadataId"/>
		/// and returns the button the user chose.
		/// </summary>
		public DialogResult ShowDialog(int textMetadataId, int captionMetadataId, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return TDE.ShowDialog(Localizer.GetLabelLocalized(textMetadataId), Localizer.GetLabelLocalized(captionMetadataId), buttons, icon);
		}

		/// <summary>Releases the modules and the add-in.</summary>
		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}
			_disposed = true;

			foreach (ApplicationModule module in _modules.Values)
			{
				module.Dispose();
				TDE.Modules.Remove(module.Key);
			}
			_modules.Clear();
			DisposeCore();
			GC.SuppressFinalize(this);
		}

		/// <summary>Add-in specific clean-up.</summary>
		protected virtual void DisposeCore()
		{
		}

		/// <summary>Returns the key.</summary>
		public override string ToString()
		{
			return Key;
		}

		#endregion
	}
}
