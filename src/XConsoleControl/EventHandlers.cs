namespace XConsoleControl 
{
	/// <summary>
	/// item is the navigation list entry whose checkbox was clicked.
	/// </summary>
	public delegate void CheckBoxClickedEventHandler(object sender, NavigationListItem item);
}
