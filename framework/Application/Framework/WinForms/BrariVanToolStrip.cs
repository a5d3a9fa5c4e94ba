namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Configuration;
	using System.Windows.Forms;

	/// <summary>
	/// A tool strip whose name (<see cref="ToolStripMetadataId"/>) and items (<see cref="MetadataIds"/>) show localised
	/// texts; its visibility is kept as a user setting under <see cref="SettingsKey"/>.
	/// </summary>
	public class BrariVanToolStrip : ToolStrip, IMetadataHost, ISupportInitialize, IPersistComponentSettings
	{
		#region Fields

		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
		private int _toolStripMetadataId = -1;

		#endregion

		#region Properties

		/// <summary>The metadata entries of the items.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}

		/// <summary>The metadata id of the tool strip's name.</summary>
		[DefaultValue(-1)]
		public int ToolStripMetadataId
		{
			get { return _toolStripMetadataId; }
			set { _toolStripMetadataId = value; }
		}

		/// <summary>The key of the tool strip's user settings.</summary>
		public string SettingsKey { get; set; }

		/// <summary>True to keep the user settings when the tool strip is disposed.</summary>
		[DefaultValue(false)]
		public bool SaveSettings { get; set; }

		#endregion

		#region Methods

		/// <summary>Resolves the metadata entries that only name their item.</summary>
		public void ConsolidateMetadataIds()
		{
			MetadataHelper.Consolidate(this, _metadataIds);
		}

		/// <summary>Starts the designer's initialisation.</summary>
		public void BeginInit()
		{
			SuspendLayout();
		}

		/// <summary>Ends the designer's initialisation.</summary>
		public void EndInit()
		{
			ResumeLayout(false);
		}

		/// <summary>Shows or hides the tool strip as the user left it.</summary>
		public void LoadComponentSettings()
		{
			Visible = ComponentSettings.Get(SettingsKey, "Visible", Visible);
		}

		/// <summary>Keeps whether the tool strip is shown.</summary>
		public void SaveComponentSettings()
		{
			ComponentSettings.Set(SettingsKey, "Visible", Visible);
		}

		/// <summary>Forgets the user settings.</summary>
		public void ResetComponentSettings()
		{
			ComponentSettings.Reset(SettingsKey);
		}

		/// <summary>Shows the localised texts.</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			MetadataHelper.ApplyText(this, _toolStripMetadataId);
			MetadataHelper.Apply(this, _metadataIds);
		}

		/// <summary>Keeps the user settings when asked to.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && SaveSettings)
				SaveComponentSettings();
			base.Dispose(disposing);
		}

		#endregion
	}
}
