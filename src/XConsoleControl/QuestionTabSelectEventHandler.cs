namespace XConsoleControl 
{
	/// <summary>
	/// The id of the question tab that was selected.
	/// </summary>
	public delegate void QuestionTabSelectEventHandler(string tabId);
}
