namespace BrariVan.Core.DirectoryImporter
{
	using System;
	using System.Collections.Generic;
	using System.DirectoryServices;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using BrariVan.Utility.Common;

	/// <summary>
	/// Reads what the directory importer needs from a directory over LDAP: the classes of user
	/// entries and whether a location can be read.
	/// </summary>
	public static class LDAPReader
	{
		#region Fields

		private const int SampleSize = 500;

		// LDAP result codes (RFC 4511) and the Windows errors of the same failures.
		private const int InvalidDnSyntax = 34;
		private const int InvalidCredentialsCode = 49;
		private const int Unavailable = 52;
		private const int ServerDown = 81;
		private const int ConnectError = 91;
		private const int LogonFailure = unchecked((int)0x8007052E);
		private const int ServerNotOperational = unchecked((int)0x8007203A);

		#endregion

		#region Public

		/// <summary>The usual object classes of user entries.</summary>
		public static StringList GetDefaultUserClasses()
		{
			return new StringList(new[] { "inetOrgPerson", "organizationalPerson", "person", "user" });
		}

		/// <summary>The object classes of the person entries of the directory, sorted.</summary>
		public static StringList FetchUserClasses(DirectoryLocation directoryLocation)
		{
			SortedSet<string> classes = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (SearchResult entry in Find(directoryLocation, "(|(objectClass=person)(objectClass=user))", new[] { "objectClass" }, SampleSize))
			{
				foreach (object value in Values(entry, "objectClass"))
				{
					string name = Convert.ToString(value);
					if (!string.Equals(name, "top", StringComparison.OrdinalIgnoreCase))
						classes.Add(name);
				}
			}
			return classes.Count == 0 ? GetDefaultUserClasses() : new StringList(classes);
		}

		/// <summary>Tests that the location can be read with its login and holds entries of its user class.</summary>
		public static TestLocationConfigurationResult TestLocation(DirectoryLocation directoryLocation)
		{
			string host, dn;
			DirectorySearchHelper.SplitPath(directoryLocation.Location, out host, out dn);
			if (string.IsNullOrEmpty(host))
				return directoryLocation.DirectoryType == DirectoryType.LDAP ? TestLocationConfigurationResult.MissingDirectoryServer : TestLocationConfigurationResult.MissingDomainServer;
			if (!string.IsNullOrEmpty(directoryLocation.UserName) && string.IsNullOrEmpty(directoryLocation.DecryptedPassword))
				return TestLocationConfigurationResult.EmptyPasswordAnonymousAccessDisallowed;
			try
			{
				return Find(directoryLocation, UserFilter(directoryLocation), new[] { "objectClass" }, 1).Count > 0
					? TestLocationConfigurationResult.Success
					: TestLocationConfigurationResult.InvalidClass;
			}
			catch (Exception e)
			{
				switch (ErrorCodeOf(e))
				{
					case InvalidCredentialsCode:
					case LogonFailure:
						return TestLocationConfigurationResult.InvalidCredentials;
					case ConnectError:
					case ServerDown:
					case Unavailable:
					case ServerNotOperational:
						return TestLocationConfigurationResult.LDAPServerUnavailable;
					case InvalidDnSyntax:
						return TestLocationConfigurationResult.ADInvalidServer;
					default:
						if (e is System.Net.Sockets.SocketException || e.InnerException is System.Net.Sockets.SocketException)
							return TestLocationConfigurationResult.LDAPServerUnavailable;
						return TestLocationConfigurationResult.Unknown;
				}
			}
		}

		#endregion

		#region Private

		private static string UserFilter(DirectoryLocation directoryLocation)
		{
			return "(objectClass=" + DirectorySearchHelper.EscapeDirectorySearchString(directoryLocation.GetUserObjectClass()) + ")";
		}

		/// <summary>The values of the attribute <paramref name="name"/> of the entry (name compared case-insensitively).</summary>
		private static IEnumerable<object> Values(SearchResult entry, string name)
		{
			foreach (string property in entry.Properties.PropertyNames)
			{
				if (string.Equals(property, name, StringComparison.OrdinalIgnoreCase))
					return entry.Properties[property].Cast<object>();
			}
			return Enumerable.Empty<object>();
		}

		/// <summary>The entries below the location that match; at most <paramref name="sizeLimit"/>.</summary>
		private static List<SearchResult> Find(DirectoryLocation directoryLocation, string filter, string[] properties, int sizeLimit)
		{
			using (DirectoryEntry root = DirectorySearchHelper.GetDirectoryEntry(directoryLocation))
			using (DirectorySearcher searcher = DirectorySearchHelper.CreateSearcher(root, filter, properties, SearchScope.Subtree))
			{
				searcher.SizeLimit = sizeLimit;
				using (SearchResultCollection found = searcher.FindAll())
					return found.Cast<SearchResult>().ToList();
			}
		}

		/// <summary>The LDAP result code or Windows error of a failed read, 0 when none is known.</summary>
		private static int ErrorCodeOf(Exception e)
		{
			for (Exception x = e; x != null; x = x.InnerException)
			{
				PropertyInfo resultCode = x.GetType().GetProperty("ResultCode");
				if (resultCode != null && resultCode.PropertyType == typeof(int))
					return (int)resultCode.GetValue(x, null);
				if (x is COMException)
					return x.HResult;
			}
			return 0;
		}

		#endregion
	}
}
