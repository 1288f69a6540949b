/*
 * Parameterless delegate type raised when the calendar date range changes.
 */
namespace XConsoleControl 
{
	public delegate void CalendarDateRangeChangedEventHandler();
}
