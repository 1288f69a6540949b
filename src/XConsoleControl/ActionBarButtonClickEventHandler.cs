/*
 * Delegate type whose handler receives the integer id of the clicked action.
 */
namespace XConsoleControl 
{
	public delegate void ActionBarButtonClickEventHandler(int actionId);
}
