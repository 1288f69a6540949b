/*
 * Declares the COM-visible contract for the calendar page: calendars, appointments, current
 * selections, date range, resource and view settings, and appointment commands. Appointments,
 * SelectedItems, SelectedCalendars, FirstDate and LastDate are read-only. BkColorRGB and
 * AutoRefreshInterval are write-only.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="CalendarPageCom"/> class.
    /// </summary>
    [Guid("8FA17072-0AF0-42F7-A521-21AE37936832"), ComVisible(true)]
	public interface ICalendarPage
	{
        Calendars Calendars { get; set; }
		ActionBarButtons Actions { get; set; }
		Appointments Appointments { get; }
		Appointments SelectedItems { get; }
		Calendars SelectedCalendars { get; }
        /// <summary>
        /// Write-only: the page background colour can be assigned but not read back through this
        /// interface.
        /// </summary>
        Int32 BkColorRGB { set; }
        Int32 ScheduleGroupingInt { get; set; }
        DateTime CurrentDate { get; set; }
		DateTime FirstDate { get; }
		DateTime LastDate { get; }
		Int32 StartDay { get; set; }
        String StartTime { get; set; }
		Int32 WeekDays { get; set; }
		Boolean MultiSchedule { get; set; }
        Boolean ShowPhoto { get; set; }
        String CurrentResCode { get; set; }
        String CurrentResType { get; set; }
		int AutoRefreshInterval { set; }
		int CalendarViewInt { get; set; }
		int PixelPerMinute { get; set; }
		int TimeScale { get; set; }
		bool EnableClose { get; set; }
		bool FullScreen { get; set; }

		/// <summary>
		/// The setup flag has no default, so every caller, COM clients included, must pass it on
		/// each refresh.
		/// </summary>
		void RefreshCalendar(Boolean setup);
				
		void SelectCurrentTime();

        void NewAppointment();
        void EditAppointment();
        void DeleteAppointment();
	}
}
