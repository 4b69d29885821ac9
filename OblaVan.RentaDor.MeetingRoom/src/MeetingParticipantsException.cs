/*
 * Exception type carrying a message and, optionally, the inner exception that caused it, both
 * passed unchanged to Exception.
 */
namespace OblaVan.RentaDor.MeetingRoom
{
    using System;

    public class MeetingParticipantsException : Exception
    {
        public MeetingParticipantsException(string message) : base(message)
        {
        }

        public MeetingParticipantsException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
