namespace XConsoleControl 
{
	/// <summary>
	/// The cell that was clicked.
	/// </summary>
	public delegate void InfoViewCellClickEventHandler(InfoViewCell cell);
}
