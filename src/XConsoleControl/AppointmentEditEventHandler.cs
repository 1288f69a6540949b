/*
 * Delegate type whose handler receives the Appointment to be edited.
 */
namespace XConsoleControl 
{
	public delegate void AppointmentEditEventHandler(Appointment item);
}
