/*
 * Lists the content kinds a browser view can show, defaulting to Unknown.
 */
using System.Windows.Forms;
using SHDocVw;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    enum BrowserType
    {
        Unknown,
        HTML,
        Word,
        Excel,
        PowerPoint
    }
}
