/*
 * Delegate type whose handler receives the Appointment being dragged.
 */
namespace XConsoleControl 
{
	public delegate void AppointmentDragEventHandler(Appointment item);
}
