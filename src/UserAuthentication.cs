/*
 * Checks a user name and password in one of two ways: against the directory, by binding with those
 * credentials and searching for the account, or against the local machine's accounts through the
 * WinNT provider. Both public methods answer true or false and turn any lookup error into false,
 * so callers never see the exception.
 */
using System;
using System.DirectoryServices;
using System.Text;
using BrariVan.Core.Security;
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class UserAuthentication
	{
        private char _domainSeparatorChar = '\\';

        public UserAuthentication()
		{
		}

        #region [Private methods]

        /// <summary>
        /// Keeps only the text after the last separator, so DOMAIN\jdoe gives jdoe; a path with no
        /// separator comes back whole.
        /// </summary>
        private string ExtractUserName(string path)
        {
            char[] splitChars = new char[1];
            splitChars[0] = _domainSeparatorChar;
            string[] controlUserPath = path.Split(splitChars);
            return controlUserPath[(controlUserPath.Length - 1)];
        }

        /// <summary>
        /// Each LDAP filter special character is written as a backslash and two hex digits, so a*b
        /// becomes a\2ab; the name can then only match itself and cannot act as a wildcard or close
        /// the filter early.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            StringBuilder builder = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': builder.Append("\\5c"); break;
                    case '*': builder.Append("\\2a"); break;
                    case '(': builder.Append("\\28"); break;
                    case ')': builder.Append("\\29"); break;
                    case '\0': builder.Append("\\00"); break;
                    default: builder.Append(c); break;
                }
            }
            return builder.ToString();
        }
        #endregion [Private methods]

        #region [Public methods]

        public bool TestUserLoginInAD(string userNamePath, string userPassword)
        {
            string userName = ExtractUserName(userNamePath);
            // An empty password is rejected before any bind, so a blank password is never reported
            // as a valid login.
            if (string.IsNullOrEmpty(userPassword))
                return false;

            // The supplied name and password are the bind credentials; a wrong pair surfaces as an
            // exception from FindOne and is caught below as false.
            DirectoryEntry entry = new DirectoryEntry(null, userName, userPassword);

            DirectorySearcher searcher = new DirectorySearcher(entry);
            searcher.Filter = string.Format("(SAMAccountName={0})", EscapeLdapFilterValue(userName));
            searcher.PropertiesToLoad.Add("cn");

            try
            {
                SearchResult result = searcher.FindOne();
                if (result == null)
                    return false;

            }
            catch
            {
                return false;
            }
            finally
            {
                entry.Dispose();
            }

            return true;
        }

        public bool TestUserLoginInComputer(string userNamePath, string userPassword)
        {
            //No Domain exist in unsecured work group, Use machine name as Domain instead            
            
            string domainNamePath = System.Environment.MachineName;

            DirectoryEntry entry = new DirectoryEntry(
                string.Format("WinNT://" + domainNamePath + "/" + userNamePath + ", user")
                , "" + domainNamePath + "\\" + userNamePath, userPassword);

            if (entry != null)
            {
                try
                {
                    // Reading Name forces the entry to bind, which is what checks the credentials;
                    // a failed bind throws and yields false.
                    string name = entry.Name;
                    string path = entry.Path;
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    entry.Dispose();
                }
            }
            return false;
        }
        #endregion [Public methods]

    }
}
