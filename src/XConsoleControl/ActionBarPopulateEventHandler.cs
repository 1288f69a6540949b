/*
 * Parameterless delegate type for handlers that populate the action bar.
 */
namespace XConsoleControl 
{
	public delegate void ActionBarPopulateEventHandler();
}
