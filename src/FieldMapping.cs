/*
 * Holds how one directory field maps to technician and user records. Each mapping keeps its source
 * attribute and a fallback source, a key-field flag, a localization metadata id, a display name,
 * separate mapping names and enable flags for technicians and users, and a use-on-creation flag.
 * FieldMappingCollection is a typed BindingCollection, so UI lists can bind to these mappings.
 * Apart from ToString, the types only store values.
 */
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Adds no members; it only fixes the element type of the binding collection.
    /// </summary>
    public class FieldMappingCollection : BindingCollection<FieldMapping>
    {
    }

    public class FieldMapping
    {
        #region Private Data
        private string _fieldName;
        private string _displayName;
        private bool _isKeyField;
        private int _metadataId;

        private string _source;
        private string _fallbackSource;

        private string _technicianMappingName;

        private string _userMappingName;

        private bool _userMappingEnabled;

        private bool _technicianMappingEnabled;

        private bool _useOnCreation;
        #endregion
     
        #region Properties
        public string FieldName
        {
            get { return _fieldName;}
            set { _fieldName = value; }
        }

        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }
                
        public bool IsKeyField
        {
            get { return _isKeyField; }
            set { _isKeyField = value; }
        }

        public string TechnicianMappingName
        {
            get { return _technicianMappingName; }
            set { _technicianMappingName = value; }
        }

        public string UserMappingName
        {
            get { return _userMappingName; }
            set { _userMappingName = value; }
        }

        public int MetadataId
        {
            get { return _metadataId; }
            set { _metadataId = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public bool TechnicianMappingEnabled
        {
            get { return _technicianMappingEnabled; }
            set { _technicianMappingEnabled = value; }
        }

        public bool UserMappingEnabled
        {
            get { return _userMappingEnabled; }
            set { _userMappingEnabled = value; }
        }

        public string FallbackSource
        {
            get { return _fallbackSource; }
            set { _fallbackSource = value; }
        }

        public bool UseOnCreation
        {
            get { return _useOnCreation; }
            set { _useOnCreation = value; }
        }
        #endregion
    
        #region Constructors
        /// <summary>
        /// DisplayName, FallbackSource and UseOnCreation keep their defaults (null, null, false).
        /// Both mapping names start null and both targets start disabled until they are set.
        /// </summary>
        public FieldMapping(string fieldName, string source, bool isKey, int metadataId)
        {
            _fieldName = fieldName;
            _metadataId = metadataId;
            _isKeyField = isKey;
            _source = source;
            _technicianMappingName = null;
            _userMappingName = null;
            _userMappingEnabled = false;
            _technicianMappingEnabled = false;
        }
        #endregion


        /// <summary>
        /// Null values format as empty text, so FieldMapping("mail", "email", false, 7100) gives
        /// "Name: mail, Source: email, Tech: , User: , MetadataId: 7100". The display name,
        /// fallback source and flags are left out of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Name: {0}, Source: {1}, Tech: {2}, User: {3}, MetadataId: {4}",
                _fieldName,
                _source, 
                _technicianMappingName,
                _userMappingName,
                _metadataId);
        }
    }
}
