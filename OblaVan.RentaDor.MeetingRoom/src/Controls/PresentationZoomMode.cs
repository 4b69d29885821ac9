using System.Windows.Forms;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.PIMManager;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.Common;
using mshtml;
using OblaVan.RentaDor.DataManager;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    /// <summary>
    /// The numeric values do not follow zoom size. Zoom75 and smaller come after Zoom500. Any code
    /// that compares values or uses them as indexes depends on this order.
    /// </summary>
    public enum PresentationZoomMode
    {
        /// <summary>
        /// Zoom mode 100% for presentation
        /// </summary>
        Zoom100 = 0,
        /// <summary>
        /// Zoom mode 150% for presentation
        /// </summary>
        Zoom150 = 1,
        /// <summary>
        /// Zoom mode 200% for presentation
        /// </summary>
        Zoom200 = 2,
        /// <summary>
        /// Zoom mode 500% for presentation
        /// </summary>
        Zoom500 = 3,
        /// <summary>
        /// Zoom mode 75% for presentation
        /// </summary>
        Zoom75 = 4,
        /// <summary>
        /// Zoom mode 50% for presentation
        /// </summary>
        Zoom50 = 5,
        /// <summary>
        /// Zoom mode 25% for presentation
        /// </summary>
        Zoom25 = 6,
        /// <summary>
        /// Zoom mode 10% for presentation
        /// </summary>
        Zoom10 = 7,
        /// <summary>
        /// Zoom mode whole page for presentation
        /// </summary>
        WholePage = 8,
        /// <summary>
        /// Zoom mode full width for presentation
        /// </summary>
        PageWidth = 9
    }
}
