/*
 * Names the change states an item can be marked with.
 */
namespace OblaVan.RentaDor.MeetingRoom
{
    public enum enumDBStatus
    {
		/// <summary>
		/// Being first, None is the default zero value.
		/// </summary>
		None,
		Deleted,
		Added,
		Modified,
        OutlookAdded
    }

}
