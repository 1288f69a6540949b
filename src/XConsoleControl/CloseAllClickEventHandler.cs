/*
 * Delegate with a by-ref canclose flag, so a handler's change reaches the caller.
 */
namespace XConsoleControl 
{
	public delegate void CloseAllClickEventHandler(ref bool canclose);
}
