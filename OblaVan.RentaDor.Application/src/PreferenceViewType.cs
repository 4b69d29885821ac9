namespace OblaVan.RentaDor.Application
{
    /// <summary>
    /// Enumerate all items shown in left column of dialog
    /// </summary>
    public enum PreferenceViewType
    {   
        /// <summary>
        /// General
        /// </summary>
        General = 0,

        /// <summary>
        /// Dashboard
        /// </summary>
        Dashboard = 1,

        /// <summary>
        /// My RentaDor
        /// </summary>
        MyRentaDor = 2,

        /// <summary>
        /// Audio
        /// </summary>
        Audio = 3,

        /// <summary>
        /// Summary Email
        /// </summary>
        SummaryEmail = 4
    }
}
