namespace BrariVan.Core.DirectoryImporter
{
	using System;
	using System.DirectoryServices;
	using System.Linq;
	using System.DirectoryServices.Protocols;
	using System.Net;
	using System.Text;
	using System.Threading;
	using BrariVan.Utility.Common.Logging;
	using ProtocolsSearchScope = System.DirectoryServices.Protocols.SearchScope;

	/// <summary>
	/// Reads a directory over LDAP (System.DirectoryServices): searches that hand their results
	/// page by page to an <see cref="IAsyncSearchConsumer"/>, and helpers for directory paths.
	/// A location is an Active Directory domain name or "host[:port][/base DN]".
	/// </summary>
	public class DirectorySearchHelper
	{
		#region Fields

		private const string Scheme = "LDAP://";
		private readonly IAsyncSearchConsumer _consumer;
		private readonly bool _synchronous;

		#endregion

		/// <summary>Creates a helper that reports to <paramref name="consumer"/>; a synchronous helper searches on the caller's thread.</summary>
		public DirectorySearchHelper(IAsyncSearchConsumer consumer, ProtocolsSearchScope searchScope, bool synchronous)
		{
			if (consumer == null)
				throw new ArgumentNullException("consumer");
			_consumer = consumer;
			SearchScope = searchScope;
			_synchronous = synchronous;
		}

		/// <summary>How deep the searches go below their base.</summary>
		public ProtocolsSearchScope SearchScope { get; set; }

		#region Search

		/// <summary>
		/// Searches the consumer's directory below <paramref name="baseDistinguishedName"/> for entries
		/// matching <paramref name="filter"/> (all when empty), reporting every <paramref name="pageSize"/>
		/// entries to the consumer and then the end of the search.
		/// </summary>
		public void BeginSearch(string baseDistinguishedName, string filter, int pageSize, DirectoryAsyncSearchInfo info, string[] propertiesToLoad)
		{
			SearchRequest request = new SearchRequest();
			request.DistinguishedName = baseDistinguishedName;
			request.Filter = string.IsNullOrEmpty(filter) ? "(objectClass=*)" : filter;
			request.Scope = SearchScope;
			if (propertiesToLoad != null)
				request.Attributes.AddRange(propertiesToLoad);
			info.Request = request;
			if (_synchronous)
				Search(info, pageSize);
			else
				ThreadPool.QueueUserWorkItem(state => Search(info, pageSize));
		}

		private void Search(DirectoryAsyncSearchInfo info, int pageSize)
		{
			Exception error = null;
			try
			{
				DirectoryLocation location = _consumer.DirectoryLocation;
				string host, dn;
				SplitPath(location.Location, out host, out dn);
				SearchRequest request = info.Request;
				string[] properties = new string[request.Attributes.Count];
				request.Attributes.CopyTo(properties, 0);
				using (DirectoryEntry root = GetDirectoryEntry(location, host + "/" + request.DistinguishedName))
				using (DirectorySearcher searcher = CreateSearcher(root, (string)request.Filter, properties, ToSearchScope(request.Scope)))
				{
					if (pageSize > 0)
						searcher.PageSize = pageSize;
					DirectoryAsyncSearchResultCollection page = new DirectoryAsyncSearchResultCollection();
					using (SearchResultCollection found = searcher.FindAll())
					{
						foreach (SearchResult entry in found)
						{
							DirectoryAsyncSearchResult result = ToResult(entry);
							if (string.Equals(result.Path, request.DistinguishedName, StringComparison.OrdinalIgnoreCase))
								continue;
							ImportItemCollection recursiveItems;
							if (!_consumer.IncludeSearchResult(info.SearchState as ImportItem, result, out recursiveItems))
								continue;
							page.Add(result);
							if (pageSize > 0 && page.Count >= pageSize)
							{
								_consumer.OnPageCompleted(this, new DirectoryAsyncEventArgs(info, page, null));
								page = new DirectoryAsyncSearchResultCollection();
							}
						}
					}
					if (page.Count > 0)
						_consumer.OnPageCompleted(this, new DirectoryAsyncEventArgs(info, page, null));
				}
			}
			catch (Exception e)
			{
				Log.Error(e, "Searching the directory below {0}.", info.Request.DistinguishedName);
				error = e;
			}
			_consumer.OnSearchCompleted(this, new DirectoryAsyncEventArgs(info, null, error));
		}

		/// <summary>A searcher below <paramref name="root"/>; no <paramref name="propertiesToLoad"/> (null or empty) loads every attribute.</summary>
		internal static DirectorySearcher CreateSearcher(DirectoryEntry root, string filter, string[] propertiesToLoad, System.DirectoryServices.SearchScope scope)
		{
			DirectorySearcher searcher = new DirectorySearcher(root, filter);
			searcher.SearchScope = scope;
			if (propertiesToLoad != null)
				searcher.PropertiesToLoad.AddRange(propertiesToLoad);
			return searcher;
		}

		private static System.DirectoryServices.SearchScope ToSearchScope(ProtocolsSearchScope scope)
		{
			switch (scope)
			{
				case ProtocolsSearchScope.Base:
					return System.DirectoryServices.SearchScope.Base;
				case ProtocolsSearchScope.OneLevel:
					return System.DirectoryServices.SearchScope.OneLevel;
				default:
					return System.DirectoryServices.SearchScope.Subtree;
			}
		}

		/// <summary>The entry found as a search result.</summary>
		internal static DirectoryAsyncSearchResult ToResult(SearchResult entry)
		{
			string dn = DistinguishedNameOf(entry.Path);
			int comma = IndexOfUnescaped(dn, ',');
			string rdn = comma < 0 ? dn : dn.Substring(0, comma);
			DirectoryAsyncSearchResult result = new DirectoryAsyncSearchResult(BrariVan.Utility.Common.StringUtility.Unescape(rdn.Substring(rdn.IndexOf('=') + 1)), dn);
			foreach (string name in entry.Properties.PropertyNames)
			{
				ResultPropertyValueCollection values = entry.Properties[name];
				string[] texts = new string[values.Count];
				for (int i = 0; i < values.Count; i++)
					texts[i] = Convert.ToString(values[i]);
				result.Properties[name] = texts;
			}
			string[] classes;
			if (result.Properties.TryGetValue("objectClass", out classes))
				result.Class = classes;
			return result;
		}

		#endregion

		#region Paths

		/// <summary>
		/// Splits a location "host[:port][/base DN]" (an optional "LDAP://" is dropped) into the host
		/// part and the base distinguished name (null when there is none).
		/// </summary>
		public static void SplitPath(string location, out string path, out string filter)
		{
			path = location;
			filter = null;
			if (string.IsNullOrEmpty(location))
				return;
			string text = location.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase) ? location.Substring(Scheme.Length) : location;
			int slash = text.IndexOf('/');
			path = slash < 0 ? text : text.Substring(0, slash);
			if (slash >= 0 && slash < text.Length - 1)
				filter = text.Substring(slash + 1);
		}

		/// <summary>
		/// The base distinguished name of the location: the one it names, the DC= form of an Active
		/// Directory domain name, or the naming context the server announces; null when unknown.
		/// </summary>
		public static string RetrieveDistinguishedName(DirectoryLocation directoryLocation)
		{
			string host, dn;
			SplitPath(directoryLocation.Location, out host, out dn);
			if (!string.IsNullOrEmpty(dn) || string.IsNullOrEmpty(host))
				return dn;
			if (directoryLocation.DirectoryType != DirectoryType.LDAP && host.IndexOf(':') < 0 && host.IndexOf('.') > 0)
				return "DC=" + host.Replace(".", ",DC=");
			try
			{
				// The root DSE: the entry with the empty name, read with a base search.
				using (DirectoryEntry rootDse = GetDirectoryEntry(directoryLocation, host))
				using (DirectorySearcher searcher = CreateSearcher(rootDse, "(objectClass=*)", new[] { "defaultNamingContext", "namingContexts" }, System.DirectoryServices.SearchScope.Base))
				{
					SearchResult found = searcher.FindOne();
					foreach (string attribute in new[] { "defaultNamingContext", "namingContexts" })
					{
						foreach (string name in found == null ? new string[0] : found.Properties.PropertyNames.Cast<string>().ToArray())
						{
							if (string.Equals(name, attribute, StringComparison.OrdinalIgnoreCase) && found.Properties[name].Count > 0)
								return Convert.ToString(found.Properties[name][0]);
						}
					}
				}
			}
			catch (Exception e)
			{
				Log.Warn(e, "Reading the naming context of {0}.", host);
			}
			return null;
		}

		/// <summary>The entry the location names, bound with its login.</summary>
		public static DirectoryEntry GetDirectoryEntry(DirectoryLocation directoryLocation)
		{
			string host, dn;
			SplitPath(directoryLocation.Location, out host, out dn);
			if (string.IsNullOrEmpty(dn))
				dn = RetrieveDistinguishedName(directoryLocation);
			return GetDirectoryEntry(directoryLocation, string.IsNullOrEmpty(dn) ? host : host + "/" + dn);
		}

		/// <summary>The entry at <paramref name="path"/>, bound with the location's login (anonymous when it asks for that).</summary>
		private static DirectoryEntry GetDirectoryEntry(DirectoryLocation directoryLocation, string path)
		{
			return directoryLocation.UseAnonymousAuthentication
				? GetDirectoryEntry(path, null, null)
				: GetDirectoryEntry(path, directoryLocation.UserName, directoryLocation.DecryptedPassword);
		}

		/// <summary>The entry at <paramref name="path"/> ("LDAP://" added when missing), bound with the login (anonymous when no user name).</summary>
		public static DirectoryEntry GetDirectoryEntry(string path, string userName, string password)
		{
			if (!path.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
				path = Scheme + path;
			if (string.IsNullOrEmpty(userName))
				return new DirectoryEntry(path, null, null, AuthenticationTypes.Anonymous);
			return new DirectoryEntry(path, userName, password, AuthenticationTypes.None);
		}

		/// <summary>An LDAP connection to the location's server with its login.</summary>
		public static LdapConnection CreateLdapConnection(DirectoryLocation directoryLocation)
		{
			string host, dn;
			SplitPath(directoryLocation.Location, out host, out dn);
			LdapDirectoryIdentifier identifier = new LdapDirectoryIdentifier(host);
			if (string.IsNullOrEmpty(directoryLocation.UserName))
				return new LdapConnection(identifier, null, AuthType.Anonymous);
			return new LdapConnection(identifier, new NetworkCredential(directoryLocation.UserName, directoryLocation.DecryptedPassword), AuthType.Basic);
		}

		/// <summary>
		/// The filter "(primaryGroupID=n)" of the users whose primary group is the Active Directory group
		/// at <paramref name="path"/>; empty when the entry has no primary group token (e.g. not AD).
		/// </summary>
		public static string GetADPrimaryGroupFilterString(string path, string userName, string password)
		{
			if (string.IsNullOrEmpty(path))
				return string.Empty;
			try
			{
				using (DirectoryEntry group = GetDirectoryEntry(path, userName, password))
				{
					group.RefreshCache(new[] { "primaryGroupToken" });
					PropertyValueCollection token = group.Properties["primaryGroupToken"];
					if (token != null && token.Count > 0)
						return "(primaryGroupID=" + Convert.ToString(token[0]) + ")";
				}
			}
			catch (Exception e)
			{
				Log.Warn(e, "Reading the primary group token of {0}.", path);
			}
			return string.Empty;
		}

		/// <summary>Escapes the characters that have a meaning in LDAP filters (RFC 4515), keeping '*' as the wildcard.</summary>
		public static string EscapeDirectorySearchString(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			StringBuilder escaped = new StringBuilder(text.Length);
			foreach (char c in text.Trim())
			{
				switch (c)
				{
					case '\\': escaped.Append(@"\5c"); break;
					case '(': escaped.Append(@"\28"); break;
					case ')': escaped.Append(@"\29"); break;
					case '\0': escaped.Append(@"\00"); break;
					default: escaped.Append(c); break;
				}
			}
			return escaped.ToString();
		}

		/// <summary>The path with the escaped '/' of its distinguished name ("\/") unescaped.</summary>
		public static string UnescapeDirectoryPath(string path)
		{
			return path == null ? null : path.Replace(@"\/", "/");
		}

		/// <summary>The distinguished name part of "LDAP://host/dn" (the text itself when it has no host part).</summary>
		internal static string DistinguishedNameOf(string path)
		{
			if (path == null || !path.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
				return path;
			int slash = path.IndexOf('/', Scheme.Length);
			return slash < 0 ? string.Empty : UnescapeDirectoryPath(path.Substring(slash + 1));
		}

		private static int IndexOfUnescaped(string text, char c)
		{
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\\')
					i++;
				else if (text[i] == c)
					return i;
			}
			return -1;
		}

		#endregion
	}
}
