namespace XConsoleControl 
{
	/// <summary>
	/// The question the user left, or whose value the user edited: its Value holds what was typed.
	/// Inside XConsoleControl this name wins over the Windows Forms delegate of the same name.
	/// </summary>
	public delegate void QuestionEventHandler(Question item);
}
