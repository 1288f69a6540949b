/*
 * Declares the IDispatch event interface that COM hosts implement to hear XConsole's navigation
 * list and quit events, each bound by its DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// COM event source of <see cref="XConsole"/> class: one method for each of its events.
    /// </summary>
    [Guid("E6C1A8D3-7F4B-4C2E-B0A9-8D2E3F4A5B08"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IXConsoleEvents
    {
        /// <summary>
        /// Populate carries the list's items collection along with the navigation button, filter
        /// code and search text.
        /// </summary>
        [DispId(1)]
        void NavigationListPopulate(NavigationListItems items, NavigationBarButton button, string filterCode, string searchText);
        [DispId(2)]
        void NavigationListItemSelect(object sender, NavigationListItem item);
        [DispId(3)]
        void NavigationListItemExpand(object sender, NavigationListItem item);
        [DispId(4)]
        void NavigationListItemChange(object sender, NavigationListItem item);
        [DispId(5)]
        void NavigationListCheckBoxClick(object sender, NavigationListItem item);
        [DispId(6)]
        void NavigationListSearch(object sender, string searchText);
        [DispId(7)]
        void NavigationListFilterSelect(object sender, string filterCode);
        [DispId(8)]
        void NavigationListRefresh(object sender);
        [DispId(9)]
        void NavigationListToolBarPopulate();
        [DispId(10)]
        void NavigationListToolBarButtonClick(int actionId);
        /// <summary>
        /// Only QuitClick keeps the Windows Forms sender-and-EventArgs shape; the item events pass
        /// the item itself.
        /// </summary>
        [DispId(11)]
        void QuitClick(object sender, EventArgs e);
    }
}
