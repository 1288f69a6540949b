namespace XConsoleControl 
{
	/// <summary>
	/// item is the navigation list entry whose checkbox was clicked.
	/// </summary>
	public delegate void CheckBoxClickedEventHandler(object sender, NavigationListItem item);
}

namespace XConsoleControl 
{
	/// <summary>
	/// Navigation list events; the sender is the list that raised them.
	/// </summary>
	public delegate void ItemSelectEventHandler(object sender, NavigationListItem item);
	public delegate void ItemExpandEventHandler(object sender, NavigationListItem item);
	public delegate void SearchSeekEventHandler(object sender, string searchText);
	public delegate void RefreshClickEventHandler(object sender);
	public delegate void SelectFilterEventHandler(object sender, string filterCode);
}
