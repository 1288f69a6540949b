namespace XConsoleControl 
{
	/// <summary>
	/// The cell whose text was edited.
	/// </summary>
	public delegate void InfoViewCellEndEditEventHandler(InfoViewCell cell);
}
