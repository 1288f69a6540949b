namespace XConsoleControl 
{
	/// <summary>
	/// Setting cancel to true stops the search from being activated.
	/// </summary>
	public delegate void SearchClickEventHandler(ref bool cancel);
}
