// Stands in for the directory reading of the product's directory importer service (the server that
// imports users and technicians): finds the people of a chosen import item over LDAP with the stored
// location's login. Built with the framework; see DirectoryImportCycle.cs.
namespace Stubs.DirectoryImporter
{
	using System;
	using System.Collections.Generic;
	using System.DirectoryServices;
	using System.Linq;
	using BrariVan.Core.DirectoryImporter;

	/// <summary>
	/// Reads the people of import items from the directory of a <see cref="DirectoryLocation"/>: a
	/// user entry is itself, a group (an entry with members) is its members, any other entry (an
	/// organisational unit, a container) is the user entries below it.
	/// </summary>
	internal sealed class DirectoryPeople
	{
		#region Fields

		private static readonly string[] MemberAttributes = { "member", "uniqueMember" };

		private readonly DirectoryLocation _location;
		private readonly string _host;

		#endregion

		/// <summary>Reads the directory of <paramref name="location"/>.</summary>
		public DirectoryPeople(DirectoryLocation location)
		{
			string baseDn;
			_location = location;
			DirectorySearchHelper.SplitPath(location.Location, out _host, out baseDn);
		}

		/// <summary>The user entries of <paramref name="item"/>, each once.</summary>
		public List<DirectoryAsyncSearchResult> PeopleOf(ImportItem item)
		{
			List<DirectoryAsyncSearchResult> people = new List<DirectoryAsyncSearchResult>();
			Collect(DirectorySearchHelper.DistinguishedNameOf(item.FullPath), people, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
			return people;
		}

		/// <summary>The first value of the attribute <paramref name="name"/> of <paramref name="entry"/>, or null.</summary>
		public static string Value(DirectoryAsyncSearchResult entry, string name)
		{
			string[] values;
			return !string.IsNullOrEmpty(name) && entry.Properties.TryGetValue(name, out values) && values.Length > 0 && values[0].Length > 0 ? values[0] : null;
		}

		#region Private

		private void Collect(string dn, List<DirectoryAsyncSearchResult> people, HashSet<string> seen)
		{
			if (string.IsNullOrEmpty(dn) || !seen.Add(dn))
				return;
			DirectoryAsyncSearchResult entry = Read(dn, SearchScope.Base, "(objectClass=*)").FirstOrDefault();
			if (entry == null)
				return;
			if (IsPerson(entry))
			{
				people.Add(entry);
				return;
			}
			string[] members = MemberAttributes.SelectMany(a => entry.Properties.ContainsKey(a) ? entry.Properties[a] : new string[0]).ToArray();
			if (members.Length > 0)
			{
				foreach (string member in members)
					Collect(member, people, seen);
				return;
			}
			string filter = "(objectClass=" + DirectorySearchHelper.EscapeDirectorySearchString(_location.GetUserObjectClass()) + ")";
			foreach (DirectoryAsyncSearchResult person in Read(dn, SearchScope.Subtree, filter))
			{
				if (seen.Add(person.Path))
					people.Add(person);
			}
		}

		private bool IsPerson(DirectoryAsyncSearchResult entry)
		{
			return entry.Class != null && entry.Class.Contains(_location.GetUserObjectClass(), StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>The entries at or below <paramref name="dn"/> that match, with all their attributes.</summary>
		private List<DirectoryAsyncSearchResult> Read(string dn, SearchScope scope, string filter)
		{
			bool anonymous = _location.UseAnonymousAuthentication;
			using (DirectoryEntry root = DirectorySearchHelper.GetDirectoryEntry(_host + "/" + dn, anonymous ? null : _location.UserName, anonymous ? null : _location.DecryptedPassword))
			{
				DirectorySearcher searcher = DirectorySearchHelper.CreateSearcher(root, filter, null, scope);
				List<DirectoryAsyncSearchResult> entries;
				using (SearchResultCollection found = searcher.FindAll())
					entries = found.Cast<SearchResult>().Select(DirectorySearchHelper.ToResult).ToList();
				try
				{
					searcher.Dispose();
				}
				catch (NullReferenceException)
				{
					// Mono's LDAP client can race its own reader thread as it disconnects; the entries are read by then.
				}
				return entries;
			}
		}

		#endregion
	}
}
