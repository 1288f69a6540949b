/*
 * Delegate type whose handler receives the Appointment to be deleted.
 */
namespace XConsoleControl 
{
	public delegate void AppointmentDeleteEventHandler(Appointment item);
}
