namespace XConsoleControl 
{
	/// <summary>
	/// Raised when a new account is asked for.
	/// </summary>
	public delegate void NewClickEventHandler();
}
