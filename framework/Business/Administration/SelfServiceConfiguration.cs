namespace BrariVan.Business.Administration
{
	using BrariVan.Core.Configuration;

	/// <summary>
	/// The self-service web portal's settings.
	/// </summary>
	public class SelfServiceConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "SelfService";

		/// <summary>Reads the stored section.</summary>
		public SelfServiceConfiguration() : base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>Whether the self-service web site is installed.</summary>
		public bool IsWebInstalled
		{
			get { return GetValue("IsWebInstalled", false); }
			set { SetValue("IsWebInstalled", value); }
		}

		/// <summary>The address of the self-service web site.</summary>
		public string WebServerURL
		{
			get { return GetValue("WebServerURL", ""); }
			set { SetValue("WebServerURL", value); }
		}

		/// <summary>Whether users unknown to the portal are created when they sign in.</summary>
		public bool AllowAutoCreate
		{
			get { return GetValue("AllowAutoCreate", false); }
			set { SetValue("AllowAutoCreate", value); }
		}

		/// <summary>Whether users may run the inventory audit from the portal.</summary>
		public bool ShowRunAudit
		{
			get { return GetValue("ShowRunAudit", false); }
			set { SetValue("ShowRunAudit", value); }
		}

		/// <summary>Whether users may attach files to requests.</summary>
		public bool AllowAttachments
		{
			get { return GetValue("AllowAttachments", true); }
			set { SetValue("AllowAttachments", value); }
		}

		/// <summary>Whether users may open the attachments of solutions.</summary>
		public bool AllowSolutionAttachments
		{
			get { return GetValue("AllowSolutionAttachments", true); }
			set { SetValue("AllowSolutionAttachments", value); }
		}

		/// <summary>Whether users may complete their own requests.</summary>
		public bool CompleteEnabled
		{
			get { return GetValue("CompleteEnabled", false); }
			set { SetValue("CompleteEnabled", value); }
		}
	}
}
