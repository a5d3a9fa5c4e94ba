using System.Collections.Generic;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Represents a list of <see cref="SecurableDataPermissionsGridWrapper"/>
    /// used to populate data grid.
    /// </summary>
    public class SecurableDataPermissionDictionaryGridList :
        List<SecurableDataPermissionsGridWrapper>
    {
        #region Constructors

        public SecurableDataPermissionDictionaryGridList()
            : base()
        {
        }

        /// <summary>
        /// Copies the source right away, so a lazy query passed in is enumerated exactly once here.
        /// </summary>
        public SecurableDataPermissionDictionaryGridList(IEnumerable<SecurableDataPermissionsGridWrapper> source)
            : base(source)
        {
        }

        #endregion
    }
}
