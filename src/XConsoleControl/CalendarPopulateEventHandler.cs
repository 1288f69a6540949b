/*
 * Delegate that fills the Appointments collection for a Calendar between two dates.
 */
using System;

namespace XConsoleControl 
{
	public delegate void CalendarPopulateEventHandler(Appointments items, Calendar item, DateTime dateFrom, DateTime dateTo);
}
