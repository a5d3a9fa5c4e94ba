namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	using System.ComponentModel;
	using System.Text;
	using System.Drawing;
	using System.IO;
	using System.Drawing.Imaging;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Business.Administration;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.Notification;
	using BrariVan.Core.SystemNotification;

	[DesignerCategory("Code")]
	public sealed class AdministrationAddIn : ApplicationAddIn
	{
		public static readonly string Key = typeof(AdministrationAddIn).FullName;
		public const int NameMetadataIdValue = 3217;

		private static AdministrationAddIn _instance = null;

		private AdministrationModule _administrationModule = null;
		private ReportingModule _reportingModule = null;
		private ExperienceModule _experienceModule = null;
		private SelfServiceExperienceModule _selfServiceExperienceModule = null;

		/// <summary>
		/// Gets the <see cref="AdministrationAddIn"/> singleton instance.
		/// </summary>
		public static AdministrationAddIn Instance
		{
			get
			{
				if (_instance == null)
				{
					// The lookup result is cached only when it is non-null, so a missing or
					// differently typed add-in is looked up again on each access and null is
					// returned.
					_instance = TDE.AddIns[Key] as AdministrationAddIn;
				}

				return _instance;
			}
		}

		/// <summary>
		/// Gets the <see cref="AdministrationModule"/>.
		/// </summary>
		public AdministrationModule AdministrationModule
		{
			get
			{
				// Modules exist only after LoadModules has run; reading this earlier throws
				// ModuleNotInitialized rather than returning null.
				if (_administrationModule == null)
				{
					throw new AdministrationAddInException(AddInErrorCode.ModuleNotInitialized, "Administration");
				}
				return _administrationModule;
			}
		}

		/// <summary>
		/// Gets the <see cref="ReportingModule"/>.
		/// </summary>
		public ReportingModule ReportingModule
		{
			get
			{
				if (_reportingModule == null)
				{
					throw new AdministrationAddInException(AddInErrorCode.ModuleNotInitialized, "Reporting");
				}
				return _reportingModule;
			}
		}

		/// <summary>
		/// Gets the <see cref="DataCache"/> class.
		/// </summary>
		public BOMEntityDataCache DataCache
		{
			// This goes through the AdministrationModule property, so it throws the same
			// ModuleNotInitialized error before LoadModules has run.
			get { return AdministrationModule.DataCache; }
		}

		/// <summary>
		/// Gets the <see cref="ExperienceModule"/>.
		/// </summary>
		public ExperienceModule ExperienceModule
		{
			get
			{
				if (_experienceModule == null)
				{
					throw new AdministrationAddInException(AddInErrorCode.ModuleNotInitialized, "Experience");
				}
				return _experienceModule;
			}
		}

		/// <summary>
		/// Gets the <see cref="SelfServiceExperienceModule"/>.
		/// </summary>
		public SelfServiceExperienceModule SelfServiceExperienceModule
		{
			get
			{
				if (_selfServiceExperienceModule == null)
				{
					throw new AdministrationAddInException(AddInErrorCode.ModuleNotInitialized, "SelfServiceExperience");
				}
				return _selfServiceExperienceModule;
			}
		}

		/// <summary>
		/// The Metadata id used to retrieve the AddIn description from the Metadata Server.
		/// </summary>
		/// <value>An integer representing the ID of the Administration AddIn.</value>
		public override int NameMetadataId
		{
			get { return AdministrationAddIn.NameMetadataIdValue; }
		}

		/// <summary>
		/// Gets the <see cref="ConfigurationPanelDescriptors"/> of the configuration wizard for the
		/// <see cref="AdministrationAddIn"/>.
		/// </summary>
		public ConfigurationPanelDescriptorCollection ConfigurationPanelDescriptors
		{
			get { return AdministrationModule.ConfigurationPanelDescriptors; }
		}

		/// <summary>
		/// Gets the <see cref="ConfigurationPanels"/> of the configurtation wizard
		/// for the <see cref="AdministrationAddIn"/>.
		/// </summary>
		public ConfigurationPanelCollection ConfigurationWizardPanels
		{
			get { return AdministrationModule.ConfigurationWizardPanels; }
		}

		/// <summary>
		/// Add-In initialization
		/// </summary>
		protected override void InitializeCore()
		{
			// Set applications column width based on values from the configuration file
			AdministrationSearchItems.LoadColumnsWidthFromConfiguration(Configuration);
		}

		/// <summary>
		/// Loads the custom <see cref="ApplicationModule"/>s.
		/// </summary>
		public override void LoadModules()
		{
            // Note: Modules order is important cause some modules need customization of others to display their stuff

			// Administration Module - this is the ROOT module of this AddIn
			_administrationModule = (AdministrationModule) AddModule(new AdministrationModule(this));

			// Experience Module - demo only, don't load if this is a live license
			using (Core.Licensing.Licensing licensing = Core.Licensing.LicensingFactory.GetInstance(null))
			{
				Core.Licensing.License license = licensing.GetLicense();
				// The experience modules are added only under a demo license; on a live license
				// their fields stay null and the ExperienceModule and SelfServiceExperienceModule
				// properties throw.
				if (license.IsDemo)
				{
					_experienceModule = (ExperienceModule) AddModule(new ExperienceModule(this));
					// Self Service Experience Module - must be loaded only if configured so
					if (BrariVan.Business.Administration.Administration.ConfigurationManager.SelfServiceConfiguration.IsWebInstalled)
					{
						// Self-service experience is nested inside the demo check, so it needs
						// both a demo license and an installed web component.
						_selfServiceExperienceModule = (SelfServiceExperienceModule)AddModule(new SelfServiceExperienceModule(this));
					}
				}
			}

			// Reporting Module
			_reportingModule = (ReportingModule) AddModule(new ReportingModule(this));

		}

		/// <summary>
		/// Shows the application help window.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="contextSensitiveHelpId"></param>
		public void ShowApplicationHelpWindow(BrariVan.Application.Framework.WinForms.BrariVanForm owner, int contextSensitiveHelpId)
		{
			AdministrationModule.ShowApplicationHelpWindow(owner, contextSensitiveHelpId);
		}

		/// <summary>
		/// Shows the application help window.
		/// </summary>
		/// <param name="contextSensitiveHelpId"></param>
		public void ShowApplicationHelpWindow(int contextSensitiveHelpId)
		{
			AdministrationModule.ShowApplicationHelpWindow(contextSensitiveHelpId);
		}

		/// <summary>
		/// Opens the application help
		/// </summary>
		public void ShowApplicationHelpWindow()
		{
			// A null owner and -1 select the general help window rather than a context-sensitive
			// topic.
			ShowApplicationHelpWindow(null, -1);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void DisposeCore()
		{
		}

		/// <summary>
		/// Shows the dialog displaying a message.
		/// </summary>
		/// <param name="msgId"></param>
		public void ShowNotificationReviewDialog(int msgId)
		{
			Message msg;
			// The notification service is disposed as soon as the message is fetched, before the
			// dialog is shown, so it is not held open while the modal dialog waits.
			using (SystemNotification emailMgr = SystemNotificationFactory.GetInstance(TDE.Credentials))
				msg = emailMgr.GetNotificationMessage(msgId);
			ShowNotificationReviewDialog(msg);
		}
		public void ShowNotificationReviewDialog(Message msg)
		{
			// A missing message, for example an unknown msgId, shows no dialog at all.
			if (msg == null)
			{
				return;
			}
			
			NotificationReviewDialog reviewDialog = new NotificationReviewDialog();
			// FromAddress must be set on the message; a null sender throws here.
			reviewDialog.FromAddress = msg.FromAddress.Address;
			reviewDialog.ToAddress = BuildToString(msg.ToAddresses);
			reviewDialog.Subject = msg.Subject;
			reviewDialog.Message = msg.Body;
			reviewDialog.ShowDialog();
		}

		private string BuildToString(ToAddressCollection addresses)
		{
			StringBuilder addressStringBuilder = new StringBuilder();

			foreach (ToAddress address in addresses)
			{
				// A separator is added before every address except the first, so "a@x" and "b@y"
				// give "a@x, b@y"; an empty collection gives an empty string.
				if (addressStringBuilder.Length > 0)
				{
					addressStringBuilder.AppendFormat(", {0}", address.Address);
				}
				else
				{
					addressStringBuilder.Append(address.Address);
				}
			}

			return addressStringBuilder.ToString();
		}

		/// <summary>
		/// Persist an Image in Media files repository
		/// </summary>
		/// <param name="oldImageName"> Initially uploaded Image file name </param>
		/// <param name="newImageName"> Image file name</param>
		/// <param name="image"> Image to be added in Media files repository</param>
		/// <param name="Id">Identifier of the object having the Image </param>
		/// <param name="repositoryName">Repository name in which Image will be added</param>
		public void PersistImage(string oldImageName, string newImageName, Image image, int Id, string repositoryName)
		{
			using (BrariVan.Business.Administration.Administration adminMgr = AdministrationFactory.GetInstance(TDE.Credentials))
			{
				// The old attachment is deleted before the new one is created; if encoding or
				// creation then fails, the object is left with no image at all.
				if (!string.IsNullOrEmpty(oldImageName))
				{
					adminMgr.DeleteFileAttachment(repositoryName, Id, oldImageName);
				}

				// Create a new file from image
				byte[] content;
				using (MemoryStream ms = new MemoryStream())
				{
					// The image is always stored as JPEG whatever its source format, so any
					// transparency is lost and newImageName's extension does not change the stored
					// encoding.
					image.Save(ms, ImageFormat.Jpeg);
					content = ms.ToArray();
				}

				adminMgr.CreateFileAttachment(content, repositoryName, Id, newImageName);
			}
		}

		/// <summary>
		/// gets a image from a Media files repository
		/// </summary>
		/// <param name="repositoryName">Repository name from in which Image will be fetched</param>
		/// <param name="Id">Identifier of the object having the Image </param>
		/// <param name="imageName">file name</param>
		public Image GetImage(string repositoryName, int Id, string imageName)
		{
			using(BrariVan.Business.Administration.Administration adminMgr = AdministrationFactory.GetInstance(TDE.Credentials))
			{
			    byte[] imageBytes = adminMgr.GetFileAttachment(repositoryName, Id, imageName);
				// The stream stays open until the using block ends, so Image.FromStream can finish
				// reading the encoded bytes before it is disposed; the returned Image is a copy
				// that does not depend on the stream.
				MemoryStream imageStream = new MemoryStream(imageBytes, 0, imageBytes.Length);

			    using (imageStream)
			    using (Image image = Image.FromStream(imageStream, true))
			    {
			        return new Bitmap(image);
			    }
			}
		}

		/// <summary>
		/// deletes the permitted image from Media files repository
		/// </summary>
		/// <param name="repositoryName">Repository name in which chosen image will be deleted</param>
		/// <param name="Id"> associated object id </param>
		/// <param name="imageName"> file name</param>
		public void DeleteImage(string repositoryName, int Id, string imageName)
		{
			using (BrariVan.Business.Administration.Administration adminMgr = AdministrationFactory.GetInstance(TDE.Credentials))
			{
				adminMgr.DeleteFileAttachment(repositoryName, Id, imageName);
			}		
		}
        
        /// <summary>
        /// returns a collection of TechniciansInfo depending on the given configuration area 
        /// </summary>
        /// <param name="area">area in which technicians should be shown</param>
        /// <returns>a collection of Technician Info</returns>
        public static TechnicianInfoCollection GetTechnicians(ShowTechniciansConfiguration.TechniciansArea area)
        {
            // check configuration and return appropriate list for the given area
            bool showInactive = BrariVan.Business.Administration.Administration.ConfigurationManager.ShowTechniciansConfiguration.CheckArea(area, ShowTechniciansConfiguration.TechniciansAreaCoverage.ShowInactive);
	        // Inactive technicians are included only when the area's configuration has the
	        // ShowInactive coverage; otherwise the active-only cached list is returned. The cached
	        // collection itself is returned, not a copy.
	        return showInactive ? AdministrationAddIn.Instance.DataCache.AllTechnicianInfos : AdministrationAddIn.Instance.DataCache.TechnicianInfos;
        }
	}
}
