using OblaVan.RentaDor.PIMAdapter;

namespace OblaVan.RentaDor.OutlookAddIn
{
	/// <summary>
	/// What the Schedule Meeting form gave, kept until the new meeting's window opens. A time of
	/// -1 ticks means the new item keeps the mail client's default time.
	/// </summary>
	internal class MeetingData
	{
		private IPIMCustomFormData agendaDialogData;
		private long startTimeInTicks;
		private long endTimeInTicks;

		internal MeetingData(IPIMCustomFormData agendaDialogData, long startTimeInTicks, long endTimeInTicks)
		{
			this.agendaDialogData = agendaDialogData;
			this.startTimeInTicks = startTimeInTicks;
			this.endTimeInTicks = endTimeInTicks;
		}

		internal IPIMCustomFormData AgendaDialogData
		{
			get { return agendaDialogData; }
		}

		internal long StartTimeInTicks
		{
			get { return startTimeInTicks; }
		}

		internal long EndTimeInTicks
		{
			get { return endTimeInTicks; }
		}
	}
}
