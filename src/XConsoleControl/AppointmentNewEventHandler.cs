/*
 * Delegate for a new appointment: date, from/to times, resource code and type.
 */
using System;

namespace XConsoleControl
{
	public delegate void AppointmentNewEventHandler(DateTime currentDate, string timeFrom, string timeTo, String resCode, String resType);
}
