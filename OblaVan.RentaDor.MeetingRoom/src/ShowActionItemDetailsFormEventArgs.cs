/*
 * Event arguments carrying one participant's email address, set once by the constructor and read
 * back through ParticipantEmail.
 */
#region Using Directives

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.MeetingRoom.Controls;

#endregion

namespace OblaVan.RentaDor.MeetingRoom
{
    #region event arguments
    public class ShowActionItemDetailsFormEventArgs: EventArgs
    {
        /// <summary>
        /// Starts empty; the constructor replaces it with whatever it is passed.
        /// </summary>
        private string email = string.Empty;

        public ShowActionItemDetailsFormEventArgs(string participantEmail)
        {
            email = participantEmail;
        }

        public string ParticipantEmail
        {
            get { return email;}
        }
    }
    #endregion
}
