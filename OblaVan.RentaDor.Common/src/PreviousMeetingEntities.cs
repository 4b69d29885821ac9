namespace OblaVan.RentaDor.Common
{
	/// <summary>
	/// Summary description for PreviousMeetingEntities.
	/// </summary>
	public class PreviousMeetingEntities: MeetingEntities
	{
		/// <summary>
		/// Adds nothing to MeetingEntities; it exists to type an object as a previous meeting.
		/// </summary>
		public PreviousMeetingEntities()
		{
		}
	}

}
