/*
 * Lists the direct children of a directory path that are organizational units or the container
 * named Computers, mapping each child's name to its directory path.
 */
using System.Collections.Generic;
using System.DirectoryServices;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class OrganizationalUnitService
    {
        public Dictionary<string, string> LoadOrganizationalUnits(string rootSearchPath)
        {
            Dictionary<string, string> OUs = new Dictionary<string, string>();
            SearchResultCollection results= null;

            using(DirectoryEntry entry = new DirectoryEntry(rootSearchPath))
            using(DirectorySearcher search = new DirectorySearcher(entry,"(|(objectClass=OrganizationalUnit)(&(objectClass=Container)(CN=Computers)))",new string[]{"name"},SearchScope.OneLevel))
            {
                // If the search throws, the error is ignored and an empty dictionary is returned.
                try{
                    results = search.FindAll();
                }catch{}

                if(results != null){
                    using(results){
                        string name;
                        foreach(SearchResult searchResult in results){
                            name = null;
                            if(searchResult.Properties.Contains("name")){
                                name =(string)searchResult.Properties["name"][0];
                                // Dictionary.Add throws if two children share a name.
                                OUs.Add(name,searchResult.Path);
                            }
                            else{
                                // A child without a name maps "Undefined" to "Undefined"; a second
                                // such child would throw on the duplicate key.
                                OUs.Add("Undefined","Undefined");
                            }
                        }
                    }
                }
            }
            return OUs;
        }
    }
}
