namespace BrariVan.Core.BOM.Administration
{
	using BrariVan.Core.DataAccess;

	/// <summary>A user: a person the help desk serves.</summary>
	public class User : EditableObject
	{
		/// <summary>The full name.</summary>
		public string FullName { get; set; }

		/// <summary>The user's login name (TIUSER.LOGIN): the user name of the self-service sign-in.</summary>
		[NotStored]
		public string Login
		{
			get { return SelfService.AuthorizationInfo.Internal.UserName; }
			set { SelfService.AuthorizationInfo.Internal.UserName = value; }
		}

		/// <summary>The job title.</summary>
		public string Title { get; set; }

		/// <summary>The employee number.</summary>
		public string EmployeeId { get; set; }

		/// <summary>The path of the user's picture.</summary>
		public string ImagePath { get; set; }

		/// <summary>The language the user prefers (English for a new user).</summary>
		public LanguagePreference LanguagePreference { get; set; } = LanguagePreference.English;

		/// <summary>The department.</summary>
		public DepartmentInfo Department { get; set; }

		/// <summary>The department number.</summary>
		public DepartmentNumberInfo DepartmentNumber { get; set; }

		/// <summary>The location.</summary>
		public LocationInfo Location { get; set; }

		/// <summary>The telephone number.</summary>
		public PhoneContact Phone { get; set; } = new PhoneContact();

		/// <summary>The fax number.</summary>
		public FaxContact Fax { get; set; } = new FaxContact();

		/// <summary>The e-mail address.</summary>
		public EmailContact Email { get; set; } = new EmailContact();

		/// <summary>The user's self-service (web) access.</summary>
		public SelfService SelfService { get; set; } = new SelfService();

		/// <summary>The first user-defined field.</summary>
		public string UserDefined1 { get; set; }

		/// <summary>The second user-defined field.</summary>
		public string UserDefined2 { get; set; }

		/// <summary>The user-defined fields, by kind; each field reads and writes its property of the user.</summary>
		[NotStored]
		public UserDefinedFieldsDictionary UserDefinedFields
		{
			get
			{
				MappedFieldHelperCollection fields = new MappedFieldHelperCollection();
				fields.Add(new MappedFieldHelper("UserDefined1", () => UserDefined1, v => UserDefined1 = v));
				fields.Add(new MappedFieldHelper("UserDefined2", () => UserDefined2, v => UserDefined2 = v));
				UserDefinedFieldsDictionary dictionary = new UserDefinedFieldsDictionary();
				dictionary.Add(UserDefinedFieldType.User, fields);
				return dictionary;
			}
		}
	}
}
