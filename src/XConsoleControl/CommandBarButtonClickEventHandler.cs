/*
 * Delegate type whose handler receives the integer id of the clicked command.
 */
namespace XConsoleControl 
{
	public delegate void CommandBarButtonClickEventHandler(int commandId);
}
