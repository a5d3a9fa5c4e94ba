namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Defines the beginning of the warning period before the license is terminated.
    /// </summary>

    public enum MissingPeriod
    {
        /// <summary>
        /// The values are day counts, so a month is taken as 30 days.
        /// </summary>
        OneDay = 1,
        OneWeek = 7,
        TwoWeeks = 14,
        ThreeWeeks = 21,
        OneMonth = 30
    }
}
