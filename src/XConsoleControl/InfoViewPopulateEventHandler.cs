namespace XConsoleControl 
{
	/// <summary>
	/// rows is filled with the info view data for the given account.
	/// </summary>
	public delegate void InfoViewPopulateEventHandler(InfoViewRows rows, Account item);
}
