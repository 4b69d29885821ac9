/*
 * Bundles a source with a meeting's id, global unique id, and start and end times into one mutable
 * value-type record.
 */
#region NameSpaces
using System;
#endregion

namespace OblaVan.RentaDor.DataManager
{

    public struct ActionForId
    {
        public Source source;
        public string meetingId;
        public string globalUniqueId;
        public DateTime startDateTime;
        public DateTime endDateTime;

        /// <summary>
        /// Copies each argument into its field unchanged, with no check on null ids or on start
        /// preceding end.
        /// </summary>
        public ActionForId(Source source, string meetingId, string globalUniqueId, DateTime start, DateTime end)
        {
            this.source = source;
            this.meetingId = meetingId;
            this.globalUniqueId = globalUniqueId;
            this.startDateTime = start;
            this.endDateTime = end;
        }


    }
    



}
