namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Configuration;
	using DevExpress.XtraTab;

	/// <summary>A tab control; with <see cref="UseUserSettings"/> it reopens on the page the user left it on.</summary>
	public class BrariVanTabControl : XtraTabControl, IPersistComponentSettings
	{
		#region Properties

		/// <summary>True to keep the user settings when the control is disposed.</summary>
		[DefaultValue(false)]
		public bool AutoSaveSettings { get; set; }

		/// <summary>True to read and keep the user settings.</summary>
		[DefaultValue(false)]
		public bool UseUserSettings { get; set; }

		/// <summary>The key of the user settings.</summary>
		public string UserSettingsKey { get; set; }

		/// <summary>Whether a minimise button is shown in the header (not shown by this control).</summary>
		[DefaultValue(true)]
		public bool MinimizeButtonVisible { get; set; }

		/// <summary>Whether a page menu is shown in the header (not shown by this control).</summary>
		[DefaultValue(true)]
		public bool TabSelectionMenuVisible { get; set; }

		/// <summary>Same as <see cref="UseUserSettings"/>.</summary>
		bool IPersistComponentSettings.SaveSettings
		{
			get { return UseUserSettings; }
			set { UseUserSettings = value; }
		}

		/// <summary>Same as <see cref="UserSettingsKey"/>.</summary>
		string IPersistComponentSettings.SettingsKey
		{
			get { return UserSettingsKey; }
			set { UserSettingsKey = value; }
		}

		#endregion

		#region Methods

		/// <summary>How the control sizes itself when it sizes to its content.</summary>
		[DefaultValue(System.Windows.Forms.AutoSizeMode.GrowOnly)]
		public System.Windows.Forms.AutoSizeMode AutoSizeMode { get; set; }

		/// <summary>The pages of the control, shown or hidden.</summary>
		[Browsable(false)]
		public System.Collections.Generic.IEnumerable<BrariVanTabPage> AvailableTabPages
		{
			get
			{
				foreach (System.Windows.Forms.TabPage page in TabPages)
				{
					if (page is BrariVanTabPage)
						yield return (BrariVanTabPage)page;
				}
			}
		}

		/// <summary>Moves <paramref name="page"/> to position <paramref name="index"/> (the end when past it).</summary>
		public void MovePage(int index, BrariVanTabPage page)
		{
			if (!TabPages.Contains(page))
				return;
			TabPages.Remove(page);
			if (index < 0 || index >= TabPages.Count)
				TabPages.Add(page);
			else
				TabPages.Insert(index, page);
		}

		/// <summary>Adds <paramref name="page"/>, shown or hidden.</summary>
		public void AddPage(BrariVanTabPage page, bool visible)
		{
			page.PageVisible = visible;
			TabPages.Add(page);
		}

		/// <summary>Selects the page the user left the control on.</summary>
		public void LoadComponentSettings()
		{
			if (!UseUserSettings)
				return;
			int index = ComponentSettings.Get(UserSettingsKey, "SelectedTabPageIndex", SelectedTabPageIndex);
			if (index >= 0 && index < TabPages.Count)
				SelectedTabPageIndex = index;
		}

		/// <summary>Keeps the selected page.</summary>
		public void SaveComponentSettings()
		{
			if (UseUserSettings)
				ComponentSettings.Set(UserSettingsKey, "SelectedTabPageIndex", SelectedTabPageIndex);
		}

		/// <summary>Forgets the user settings.</summary>
		public void ResetComponentSettings()
		{
			ComponentSettings.Reset(UserSettingsKey);
		}

		/// <summary>Keeps the user settings when <see cref="AutoSaveSettings"/> is set.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && AutoSaveSettings)
				SaveComponentSettings();
			base.Dispose(disposing);
		}

		#endregion
	}
}
