/*
 * Delegate whose handler receives the AccountPage, the Account, and a selectNext flag.
 */
namespace XConsoleControl 
{
	public delegate void CloseAccountEventHandler(AccountPage sender, Account account, bool selectNext);
}
