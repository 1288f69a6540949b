namespace XConsoleControl 
{
	/// <summary>
	/// The account whose info was asked for.
	/// </summary>
	public delegate void InfoClickEventHandler(Account item);
}
