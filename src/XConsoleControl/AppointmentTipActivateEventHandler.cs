/*
 * Delegate type whose handler receives the Appointment whose tip is activated.
 */
namespace XConsoleControl 
{
	public delegate void AppointmentTipActivateEventHandler(Appointment item);
}
