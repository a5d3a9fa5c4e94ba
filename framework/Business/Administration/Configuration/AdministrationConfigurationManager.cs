namespace BrariVan.Business.Administration.Configuration
{
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.SystemNotification;

	/// <summary>
	/// Reads the administration configuration sections from the store. Each property and method
	/// returns a fresh copy; <c>SaveChanges</c> on it writes it back.
	/// </summary>
	public class AdministrationConfigurationManager
	{
		/// <summary>The self-service portal settings.</summary>
		public SelfServiceConfiguration SelfServiceConfiguration
		{
			get { return new SelfServiceConfiguration(); }
		}

		/// <summary>The self-service portal settings, read for <paramref name="credentials"/>.</summary>
		public SelfServiceConfiguration GetSelfServiceConfiguration(SecurityCredentials credentials)
		{
			return new SelfServiceConfiguration();
		}

		/// <summary>The check-for-updates settings; the technicians to notify are read with <paramref name="credentials"/>.</summary>
		public CheckUpdatesConfiguration GetCheckUpdatesConfiguration(SecurityCredentials credentials)
		{
			return new CheckUpdatesConfiguration(credentials);
		}

		/// <summary>The operating hours and non-working days.</summary>
		public OperatingScheduleConfiguration GetOperatingScheduleConfiguration(SecurityCredentials credentials)
		{
			return new OperatingScheduleConfiguration(credentials);
		}

		/// <summary>The notification templates, read in <paramref name="session"/>.</summary>
		public NotificationTemplateConfiguration GetNotificationTemplateConfiguration(DBSession session)
		{
			return new NotificationTemplateConfiguration(session);
		}

		/// <summary>The preferences of the technician <paramref name="principalName"/>.</summary>
		public TechnicianPreferencesConfiguration GetTechnicianPreferencesConfiguration(string principalName)
		{
			return new TechnicianPreferencesConfiguration(principalName);
		}

		/// <summary>The legacy components' database account.</summary>
		public LegacyConfiguration LegacyConfiguration
		{
			get { return new LegacyConfiguration(); }
		}

		/// <summary>Which technicians each area lists.</summary>
		public ShowTechniciansConfiguration ShowTechniciansConfiguration
		{
			get { return new ShowTechniciansConfiguration(); }
		}

		/// <summary>The outgoing mail server.</summary>
		public SmtpConfiguration SmtpConfiguration
		{
			get { return new SmtpConfiguration(); }
		}

		/// <summary>The e-mail monitor's mail settings.</summary>
		public Pop3EmailConfiguration Pop3EmailConfiguration
		{
			get { return new Pop3EmailConfiguration(); }
		}

		/// <summary>The e-mail address check.</summary>
		public EmailAddressValidationConfiguration EmailAddressValidationConfiguration
		{
			get { return new EmailAddressValidationConfiguration(); }
		}
	}
}
