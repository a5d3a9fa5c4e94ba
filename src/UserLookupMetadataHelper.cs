namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The metadata ids of the texts of a <see cref="UserLookupCommonDialog{T}"/>: each user
    /// lookup table (1 to 8) has its own title, description, field caption, buttons and
    /// duplicate-name message.
    /// </summary>
    public class UserLookupMetadataHelper
    {
        #region Constructors

        /// <summary>
        /// Initializes the helper with the dialog's metadata ids.
        /// </summary>
        public UserLookupMetadataHelper(int formTitleMetadataId, int descriptionLabelMetadataId, int valueTextBoxMetadataId,
            int helpButtonMetadataId, int cancelButtonMetadataId, int okButtonMetadataId, int duplicateNameValidationMessageMetadataId)
        {
            FormTitleMetadataId = formTitleMetadataId;
            DescriptionLabelMetadataId = descriptionLabelMetadataId;
            ValueTextBoxMetadataId = valueTextBoxMetadataId;
            HelpButtonMetadataId = helpButtonMetadataId;
            CancelButtonMetadataId = cancelButtonMetadataId;
            OKButtonMetadataId = okButtonMetadataId;
            DuplicateNameValidationMessageMetadataId = duplicateNameValidationMessageMetadataId;
        }

        #endregion

        #region Properties

        /// <summary>The dialog's title.</summary>
        public int FormTitleMetadataId { get; private set; }

        /// <summary>The description above the field.</summary>
        public int DescriptionLabelMetadataId { get; private set; }

        /// <summary>The caption of the value field.</summary>
        public int ValueTextBoxMetadataId { get; private set; }

        /// <summary>The Help button.</summary>
        public int HelpButtonMetadataId { get; private set; }

        /// <summary>The Cancel button.</summary>
        public int CancelButtonMetadataId { get; private set; }

        /// <summary>The OK button.</summary>
        public int OKButtonMetadataId { get; private set; }

        /// <summary>The message shown when the value is already used.</summary>
        public int DuplicateNameValidationMessageMetadataId { get; private set; }

        #endregion
    }
}
