namespace BrariVan.Business.Administration
{
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Configuration;
	using BrariVan.Core.Credential;

	/// <summary>
	/// The check for product updates: whether it runs, every how many days, whom it notifies and
	/// whether it creates a work order. Run times are days since the base date.
	/// </summary>
	public class CheckUpdatesConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "CheckUpdates";

		private readonly SecurityCredentials _credentials;
		private TechnicianInfoCollection _technicians;

		/// <summary>Reads the stored section; the technicians to notify are read with <paramref name="credentials"/>.</summary>
		public CheckUpdatesConfiguration(SecurityCredentials credentials) : base(new ConfigurationLocator(SectionName))
		{
			_credentials = credentials;
		}

		/// <summary>Whether the check runs.</summary>
		public bool EnableUpdate
		{
			get { return GetValue("EnableUpdate", false); }
			set { SetValue("EnableUpdate", value); }
		}

		/// <summary>Days between two checks.</summary>
		public int Interval
		{
			get { return GetValue("Interval", 7); }
			set { SetValue("Interval", value); }
		}

		/// <summary>The name of the technician notified of updates.</summary>
		public string Notify
		{
			get { return GetValue("Notify", ""); }
			set { SetValue("Notify", value); }
		}

		/// <summary>Whether a work order is created for an update.</summary>
		public bool CreateWO
		{
			get { return GetValue("CreateWO", false); }
			set { SetValue("CreateWO", value); }
		}

		/// <summary>The last check, in days since the base date.</summary>
		public double LastRun
		{
			get { return GetValue("LastRun", 0d); }
			set { SetValue("LastRun", value); }
		}

		/// <summary>The next check, in days since the base date.</summary>
		public double NextRun
		{
			get { return GetValue("NextRun", 0d); }
			set { SetValue("NextRun", value); }
		}

		/// <summary>The technicians that can be notified.</summary>
		public TechnicianInfoCollection TechnicianInfoCollection
		{
			get
			{
				if (_technicians == null)
					using (Administration administration = AdministrationFactory.GetInstance(_credentials))
						_technicians = administration.GetAllTechnicianInfos(_credentials);
				return _technicians;
			}
		}
	}
}
