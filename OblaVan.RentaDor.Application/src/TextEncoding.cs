namespace OblaVan.RentaDor.Application
{
    /// <summary>
    /// Enumerate all text encodings.
    /// </summary>
    public enum TextEncoding 
    { 
        /// <summary>
        /// Specifies that byte array encoded directly.
        /// </summary>
        Hex = 0, 

        /// <summary>
        /// Specifies that byte arrary eocded in Base32, like mtiv-k4ttq5gaq====
        /// </summary>
        Base32 = 1
    }
}
