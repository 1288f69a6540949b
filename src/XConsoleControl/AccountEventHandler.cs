/*
 * Delegate type whose handlers receive a single Account item argument.
 */
namespace XConsoleControl 
{
	public delegate void AccountEventHandler(Account item);
}
