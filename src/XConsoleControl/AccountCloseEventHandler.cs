/*
 * Delegate type whose handler receives the Account being closed.
 */
namespace XConsoleControl 
{
	public delegate void AccountCloseEventHandler(Account item);
}
