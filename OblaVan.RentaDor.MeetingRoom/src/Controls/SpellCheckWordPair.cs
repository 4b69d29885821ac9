/*
 * Pairs two words, named as the old and the new form of a spelling correction.
 */
using System;
using System.Windows.Forms;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.Common;
using System.Xml.Serialization;
using Label = DevComponents.DotNetBar.LabelItem;
using OblaVan.RentaDor.DataManager;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    struct SpellCheckWordPair
    {
        public String oldWord;
        public String newWord;
    }
}
