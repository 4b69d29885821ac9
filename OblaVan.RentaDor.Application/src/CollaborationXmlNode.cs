namespace OblaVan.RentaDor.Application
{
    /// <summary>
    /// Enumerate all xml nodes of collaboration xml document.
    /// </summary>
    internal enum CollaborationXmlNode 
    { 
        /// <summary>
        /// Document root.
        /// </summary>
        Root,

        /// <summary>
        /// Section node of document.
        /// </summary>
        Section,

        /// <summary>
        /// Data node of document.
        /// </summary>
        Data
    }
}
