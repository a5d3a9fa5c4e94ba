// Stands in for the initial data the product's database setup writes: what a new store holds (ObjectStore.cs).
// Tables and fields are those the framework's business objects map to (BrariVan.Core.DataAccess.DBSession).
namespace Stubs.Database
{
	/// <summary>Fills a new store with the product's initial data in its plainest form.</summary>
	internal static class InitialData
	{
		/// <summary>Writes the initial records into <paramref name="store"/>.</summary>
		public static void Fill(ObjectStore store)
		{
			// The built-in security policies (roles): 1 is the default one, 2 the administrators' one.
			store.Insert("Policy", new Record { Id = 1, ["Name"] = "Default", ["Description"] = "The policy new technicians get.", ["IsPublic"] = true });
			store.Insert("Policy", new Record { Id = 2, ["Name"] = "Administrator", ["Description"] = "Full access to every operation.", ["IsPublic"] = true });
			store.Insert("SecurityRole", new Record { Id = 1, ["IsAdministrator"] = false, ["Operations"] = "", ["Data"] = "" });
			store.Insert("SecurityRole", new Record { Id = 2, ["IsAdministrator"] = true, ["Operations"] = "", ["Data"] = "" });

			// The administrator technician, signing in as "admin" with the administrator policy and a named licence.
			store.Insert("Technician", new Record { Id = 1, ["Name"] = "Administrator", ["Login"] = "admin", ["PolicyId"] = 2, ["AuthorizationType"] = 0, ["LicenseTypeId"] = 1 });

			// The licence types (ids are the LicenseTypeValue numbers).
			AddLicenseType(store, 1, "Named");
			AddLicenseType(store, 2, "Concurrent");
			AddLicenseType(store, 3, "Current");
			AddLicenseType(store, 4, "Self Service");

			// The work order fields notification templates can hold, by group.
			string[] groups = { "General", "Assignments", "Change Management" };
			for (int i = 0; i < groups.Length; i++)
				store.Insert("ContentElementGroup", new Record { Id = i + 1, ["Name"] = groups[i], ["LocalizedName"] = groups[i] });
			AddElements(store, 1, true, "WORKORDERNUMBER", "SUMMARY", "STATUS", "PRIORITY", "REQUESTOR", "LOCATION", "WORKORDERTYPE", "SUBTYPE", "CATEGORY", "DUEDATE", "SERVICELEVELAGREEMENTNAME");
			AddElements(store, 1, false, "DESCRIPTION", "TECHNICIANNOTES", "RESOLUTION");
			AddElements(store, 2, true, "ASSIGNEDTECHNICIAN", "ASSIGNMENTS");
			AddElements(store, 3, true, "CHANGEMANAGEMENTPOLICYNAME", "CHANGEMANAGEMENTPOLICYTYPE", "REQUESTFORCHANGESTATUS", "DECISIONDUEDATE", "DECISIONCOMPLETEDDATE", "REQUIREDNUMBEROFAPPROVALS");
			AddElements(store, 3, false, "REQUESTFORCHANGEINSTRUCTIONS");

			// The Administration add-in's section: help and web addresses, served on this machine by
			// stubs/KBSearchServer ({0} takes the language code).
			const string Topics = "http://localhost:8731/topics/";
			store.Insert("Configuration", new Record { ["SectionKey"] = "BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn", ["Xml"] = Section(
				"OnlineHelpURL", Topics, "HelpSystemRootDirectory", "help", "HelpStartPage", "contents.htm",
				"HomePageURL", Topics + "?lang={0}", "TechnicalSupportURL", Topics + "kb_licence_demo.htm", "TechnicalSupportHomeURL", Topics,
				"AdminGuideURL", Topics + "admin_guide.htm?lang={0}", "WhatsNewURL", Topics + "whats_new.htm?lang={0}",
				"AskAQuestionURL", Topics + "ask.htm?lang={0}", "AvailableBrariVanTrainingURL", Topics + "training.htm?lang={0}",
				"AttendABrariVanWebinarURL", Topics + "webinar.htm?lang={0}", "AttendABrariVanSoftwareWebinarURL", Topics + "webinar.htm?lang={0}",
				"EvaluationGuideAndKeyFeaturesURL", Topics + "evaluation.htm?lang={0}", "MySupportCenterURL", Topics + "?lang={0}",
				"OtherBrariVanSoftwareSolutionsURL", Topics + "?lang={0}", "OrderLicensesURL", Topics + "kb_licence_demo.htm",
				// The demo experience's pages ({0} takes the query string, the webinar's the language code).
				"DemoExperienceAskAQuestionURL", Topics + "ask.htm?{0}", "DemoExperienceWebinarURL", Topics + "webinar.htm?lang={0}") });

			// The items the system health monitor watches, all monitored and healthy (HealthStatusId 1).
			string[] healthItems = { "Database size", "Free disk space on the server", "Directory importer service", "E-mail monitor service", "Report scheduler service" };
			foreach (string item in healthItems)
				store.Insert("vHealthItem", new Record { ["HealthItemName"] = item, ["HealthItemName_Local"] = item, ["HealthStatusId"] = 1, ["HealthStatusDescr"] = "Healthy",
					["ActionRequiredName"] = "None", ["SupportArticleURL"] = Topics + "kb_health_items.htm" });
		}

		/// <summary>A configuration section's XML holding the parameters given as name, value pairs.</summary>
		private static string Section(params string[] nameValues)
		{
			System.Text.StringBuilder xml = new System.Text.StringBuilder("<Section name=\"Administration\">");
			for (int i = 0; i < nameValues.Length; i += 2)
				xml.AppendFormat("<Parameter name=\"{0}\" value=\"{1}\" />", nameValues[i], System.Security.SecurityElement.Escape(nameValues[i + 1]));
			return xml.Append("</Section>").ToString();
		}

		private static void AddLicenseType(ObjectStore store, int value, string name)
		{
			store.Insert("LicenseType", new Record { Id = value, ["Value"] = value, ["Name"] = name, ["LocalizedName"] = name });
		}

		private static void AddElements(ObjectStore store, int groupId, bool availableForSubject, params string[] names)
		{
			foreach (string name in names)
				store.Insert("ContentElement", new Record { ["Name"] = name, ["LocalizedName"] = name, ["IsAvailableForSubject"] = availableForSubject, ["GroupId"] = groupId });
		}
	}
}
