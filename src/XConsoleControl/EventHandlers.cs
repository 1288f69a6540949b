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
	/// Navigation list events; XConsole raises them with the navigation bar button whose list it
	/// is as the sender. ItemChange tells that the current item moved to item.
	/// </summary>
	public delegate void ItemSelectEventHandler(object sender, NavigationListItem item);
	public delegate void ItemExpandEventHandler(object sender, NavigationListItem item);
	public delegate void ItemChangeEventHandler(object sender, NavigationListItem item);
	public delegate void SearchSeekEventHandler(object sender, string searchText);
	public delegate void RefreshClickEventHandler(object sender);
	public delegate void SelectFilterEventHandler(object sender, string filterCode);

	/// <summary>
	/// items is filled with the list of the button for the filter and search text.
	/// </summary>
	public delegate void NavigationListPopulateEventHandler(NavigationListItems items, NavigationBarButton button, string filterCode, string searchText);
}
