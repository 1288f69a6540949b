/*
 * A side panel of the console that shows a navigation bar button's list of items, with a header
 * bar of buttons, optional filter tabs and a search box. XConsole calls ShowList when a button
 * with a list is chosen, then sets NavigationItems with the items the host filled. The list's
 * events, filter choices, searches and refresh clicks leave here as events that XConsole turns
 * into its NavigationList events and usually a refill. actFilter and currFilterValue are shared by
 * these paths, so a refill can select the same item again and the header and tabs can mark the
 * current filter.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;
using XConsoleControl;


#region FilterPage class
internal partial class FilterPage : BaseControl
{
    /// <summary>
    /// Marks the refresh button by its Tag; CaptionBarClickButton tests for it before treating a
    /// Tag as an action id.
    /// </summary>
    private const string Refresh = "Refresh";


    private ItemSelectEventHandler itmSelectExternalEvent;
    private ItemExpandEventHandler itmExpandExternalEvent;
    private ItemChangeEventHandler itmChangedExternalEvent;
    private CheckBoxClickedEventHandler chkClickedExternalEvent;
    private SearchSeekEventHandler srcSeekingExternalEvent;
    private RefreshClickEventHandler refStateChangingExternalEvent;
    private ActionBarPopulateEventHandler topPopulateExternalEvent;
    private ActionBarButtonClickEventHandler topClickingExternalEvent;
    private SelectFilterEventHandler slcFilterExternalEvent;

    private SearchPanel searchPanel;
    private ActionBar interFaceControl;
    private ActionMenuHost menuHost;
    private NavigationListPanel brwFilter;
    private FilterListItems filters;
    private ButtonCollection buttons;
    private System.Windows.Forms.ContextMenu menFilterMenu;
    /// <summary>
    /// The list item last made current, either by the user (ItemChange) or by SelectItemByCode.
    /// Each refill looks up its code again, and ShowList clears it.
    /// </summary>
    private NavigationListItem actFilter;
    private bool headerVisible;
    private bool refreshVisible;
    private bool navigationEnabled;
    private bool sortEnabled;
    private bool browFilterVisible;
    private bool filtersAsTabs;
    /// <summary>
    /// Copied from the button's EnableSearch: while set, the search box stays after SearchExit and
    /// the header has no Search button.
    /// </summary>
    private bool searchAlways;
    /// <summary>
    /// Code of the current filter; it decides the check mark in the filter menu, the selected tab
    /// and the filter button's text.
    /// </summary>
    private string currFilterValue;
    private int mouseTop;
    private System.Nullable<int> actFilterAssoInt;
    public event ItemSelectEventHandler ItemSelect;
    public event ItemExpandEventHandler ItemExpand;
    public event ItemChangeEventHandler ItemChanged;
    public event CheckBoxClickedEventHandler CheckBoxClicked;
    public event SearchSeekEventHandler SearchSeek;
    public event RefreshClickEventHandler RefreshClick;
    internal event ActionBarPopulateEventHandler ActionBarPopulate;
    internal event ActionBarButtonClickEventHandler ActionBarButtonClick;
    internal event SelectFilterEventHandler SelectFilter;

    /// <summary>
    /// The header bar (menuHost) has the caption, the filter menu button, search, refresh, the
    /// host's actions and close; the action bar (interFaceControl) has the filters as tabs; the
    /// search box is under them and the list fills the rest.
    /// </summary>
    public FilterPage()
    {
        // The Fill list is added first and the top-docked bars after it, so the bars take their
        // room first and menuHost, added last, sits on top.
        brwFilter = new NavigationListPanel();
        brwFilter.Dock = DockStyle.Fill;
        // Forwarded with this page as the sender; XConsole replaces it with the current navigation
        // bar button.
        brwFilter.ItemSelect += delegate (object sender, NavigationListItem item) { if (ItemSelect != null) ItemSelect(this, item); };
        brwFilter.ItemExpand += delegate (object sender, NavigationListItem item) { if (ItemExpand != null) ItemExpand(this, item); };
        brwFilter.CheckBoxClicked += delegate (object sender, NavigationListItem item) { if (CheckBoxClicked != null) CheckBoxClicked(this, item); };
        brwFilter.ItemChange += new ItemChangeEventHandler(brwFilter_ItemChange);
        searchPanel = new SearchPanel();
        searchPanel.Dock = DockStyle.Top;
        searchPanel.Visible = false;
        searchPanel.SearchGo += new EventHandler(searchPanel_SearchGo);
        searchPanel.SearchExit += new EventHandler(searchPanel_SearchExit);
        interFaceControl = new ActionBar();
        interFaceControl.Dock = DockStyle.Top;
        interFaceControl.Height = 28;
        interFaceControl.Visible = false;
        menuHost = new ActionMenuHost();
        menuHost.Dock = DockStyle.Top;
        menuHost.Height = 56;
        menuHost.CaptionBarVisible = true;
        filters = new FilterListItems();
        Controls.Add(brwFilter);
        Controls.Add(searchPanel);
        Controls.Add(interFaceControl);
        Controls.Add(menuHost);
    }

    /// <summary>
    /// Setting the items shows them, and the current item again where the new items have it.
    /// </summary>
    public NavigationListItems NavigationItems
    {
        set
        {
            // The items are set before the lookup so that GetCurrentFilter searches the new items;
            // an item whose code is missing leaves nothing selected.
            brwFilter.Items = value;
            brwFilter.SelectedItem = GetCurrentFilter();
        }
    }
    public NavigationListItems NavigationItemsList
    {
        get { return brwFilter.Items; }
    }
    public bool IsListVisible
    {
        set { brwFilter.Visible = value; }
    }
    public bool IsHeaderVisible
    {
        set { headerVisible = value; }
    }
    public bool IsSearchVisible
    {
        set { searchPanel.Visible = value; }
    }
    public FilterListItems FilterItems
    {
        set { filters = value; }
    }
    public bool IsNavigationEnabled
    {
        set { navigationEnabled = value; }
        get { return navigationEnabled; }
    }
    public bool IsSortEnabled
    {
        set { sortEnabled = value; }
        get { return sortEnabled; }
    }
    public bool IsRefreshVisible
    {
        set { refreshVisible = value; }
    }
    public bool IsActionBarVisible
    {
        set { interFaceControl.Visible = value; }
    }
    #region FilterPage Events Management
    private void ShowActions(object button)
    {
        ActionBarButtonEventArgs btn;
        btn = button as ActionBarButtonEventArgs;
        menuHost.ShowMenu(menFilterMenu, btn.Left, btn.Top, btn.Height, LeftRightAlignment.Left);
    }
    /// <summary>
    /// Header button clicks arrive here; buttons with a Command (filter menu, search, close) carry
    /// no int Tag.
    /// </summary>
    private void CaptionBarClickButton(object sender, object button)
    {
        ActionBarButtonEventArgs captionButton;
        captionButton = button as ActionBarButtonEventArgs;
        if (captionButton == null) return;
        // The refresh button's Tag holds Refresh; an action's holds its boxed int id.
        if (Refresh.Equals(captionButton.Tag))
        {
            if (RefreshClick != null)
                RefreshClick(this);
            return;
        }
        // The id goes out through ActionBarButtonClick, which XConsole raises as
        // NavigationListToolBarButtonClick.
        OnActionBarButtonClick((int)captionButton.Tag);
    }

    /// <summary>
    /// The close button takes the console back to the button chosen before this list's one.
    /// </summary>
    private void GoBack(object sender)
    {
        (this.Parent as XConsole).SelectPreviousNavigationBarButton();
    }

    /// <summary>
    /// Used by the header's Search button and by XConsole when an account page asks for search; the
    /// box is made visible before Select so it can take focus.
    /// </summary>
    internal void ShowSearch(object sender)
    {
        IsNavigationEnabled = true;
        IsSearchVisible = true;
        searchPanel.Select();
    }

    /// <summary>
    /// A filter tab was clicked; its UserData holds the filter code that CreateButtons put there.
    /// </summary>
    private void ActionSelectFilter(object sender)
    {
        string filterCode;
        ActionBarButtonEventArgs btn;
        btn = sender as ActionBarButtonEventArgs;
        filterCode = (string)btn.UserData;
        ShowFilterBrowser(true);
        SetCurrentFilter(filterCode);
        // SelectFilter has refilled the list synchronously by now, so this selects the remembered
        // item in the new items once more.
        brwFilter.SelectedItem = GetCurrentFilter();
    }

    /// <summary>
    /// The menu is built again on each opening so that the check marks follow currFilterValue. For
    /// example, with filters A and B and current "B", only B gets the check icons and Selected. The
    /// item's Name carries the code back to SelectFilterItem.
    /// </summary>
    private void ShowFilterPopup(object sender)
    {
        ActionBarButtonEventArgs btn;
        ChartStyle selItem;
        ContextMenu men;
        MenuItem mItem;
        FilterListItem actItem;
        int index;
        men = new ContextMenu();
        for (index = 0; index < filters.Count; index++)
        {
            actItem = filters[index];
            selItem = new ChartStyle();
            selItem.UserData = actItem.Code;
            selItem.MainText = actItem.Name;

            selItem.LeftIcon = (actItem.Code == currFilterValue ? "check_mark.bmp" : "");
            selItem.RightIcon = (actItem.Code == currFilterValue ? "check_mark_selected.bmp" : "");
            selItem.IconHeight = 14;
            selItem.IconWidth = 14;
            selItem.ColorEnable = true;
            if (currFilterValue == actItem.Code)
            {
                selItem.Selected = true;
            }
            mItem = new MenuItem();
            mItem.Text = actItem.Name;
            mItem.Name = actItem.Code;
            mItem.Tag = selItem;
            mItem.OwnerDraw = true;
            // menuHost's shared owner-draw handlers measure and paint from the ChartStyle in Tag.
            mItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(menuHost.menSelectCommon_MeasureItem);
            mItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(menuHost.menSelectCommon_DrawItem);
            mItem.Click += new EventHandler(SelectFilterItem);
            men.MenuItems.Add(mItem);
        }
        btn = sender as ActionBarButtonEventArgs;
        menuHost.ShowMenu(men, btn.Left, btn.Top, btn.Height, LeftRightAlignment.Right);
    }

    private void ShowSubActions(object button)
    {
        base.FillSubActions(button, menuHost, this.actions);
    }

    private void OnActionBarButtonClick(int actionId)
    {
        if (ActionBarButtonClick != null)
            ActionBarButtonClick(actionId);
    }

    /// <summary>
    /// Shows or hides the list of items.
    /// </summary>
    private void ShowFilterBrowser(bool visible)
    {
        browFilterVisible = visible;
        IsListVisible = visible;
    }

    /// <summary>
    /// Makes the filter current (the menu button shows its name, its tab is selected) and tells
    /// the console, which fills the list again for it.
    /// </summary>
    private void SetCurrentFilter(string filterCode)
    {
        currFilterValue = filterCode;
        // The buttons are rebuilt before SelectFilter is raised, so the filter button text and the
        // selected tab already show the new filter while the console refills.
        CreateButtons();
        if (SelectFilter != null)
            SelectFilter(this, filterCode);
    }

    /// <summary>
    /// The item of the list that stands for the current one (actFilter): the one with its code.
    /// </summary>
    private NavigationListItem GetCurrentFilter()
    {
        // Null when nothing is remembered or the shown items have no item with that code.
        return actFilter == null ? null : brwFilter.ItemByCode(actFilter.ItemCode);
    }

    /// <summary>
    /// A filter chosen in the menu of ShowFilterPopup; the item's Name is the filter code.
    /// </summary>
    private void SelectFilterItem(object sender, EventArgs e)
    {
        MenuItem mItem = sender as MenuItem;
        SetCurrentFilter(mItem.Name);
    }

    private void brwFilter_ItemChange(object sender, NavigationListItem item)
    {
        // Remembered before forwarding so that later refills (filter, search, refresh) select the
        // same item again.
        actFilter = item;
        if (ItemChanged != null)
            ItemChanged(this, item);
    }

    private void searchPanel_SearchGo(object sender, EventArgs e)
    {
        // XConsole stores the text in the button's CurrentSearchText, raises NavigationListSearch
        // and refills the list with it.
        if (SearchSeek != null)
            SearchSeek(this, searchPanel.SearchText);
    }

    /// <summary>
    /// Leaving the search hides the box, unless the button keeps it shown (EnableSearch).
    /// </summary>
    private void searchPanel_SearchExit(object sender, EventArgs e)
    {
        IsSearchVisible = searchAlways;
        // An empty text makes the console clear the button's search and refill the list without
        // it.
        if (SearchSeek != null)
            SearchSeek(this, "");
    }
    #endregion

    #region Console
    /// <summary>
    /// Shows the list of a navigation bar button: its name, its filters (a menu, or tabs when
    /// ShowFiltersAsTabs), its search, check boxes and colours, and the tool bar of the actions
    /// the host gives on ActionBarPopulate. The console then fills the items.
    /// </summary>
    internal void ShowList(NavigationBarButton button)
    {
        // A button without filters gets an empty collection, so CreateButtons shows neither tabs
        // nor a filter button.
        filters = button.Filters ?? new FilterListItems();
        currFilterValue = button.CurrentFilterCode;
        filtersAsTabs = button.ShowFiltersAsTabs;
        searchAlways = button.EnableSearch;
        menuHost.CaptionText = button.Name;
        brwFilter.HasCheckBoxes = button.ListHasCheckBoxes;
        brwFilter.MultiSelect = button.ListMultipleSelection;
        brwFilter.BackgroundColor = button.ListDarkColor ? NavigationListPanel.DarkBackColor : SystemColors.Window;
        searchPanel.SetSearch(button.CurrentSearchText);
        // For example, with EnableSearch off and a stored search "ab" the box opens showing it;
        // with no stored search it stays hidden.
        IsSearchVisible = searchAlways || !string.IsNullOrEmpty(button.CurrentSearchText);
        // The previous button's item is forgotten, so the first fill of this list selects nothing.
        actFilter = null;
        ShowFilterBrowser(true);
        // The host fills Actions (XConsole's NavigationListActions) here; CreateButtons must come
        // after so those actions become header buttons.
        if (ActionBarPopulate != null)
            ActionBarPopulate();
        CreateButtons();
    }

    /// <summary>
    /// The header bar's buttons and the filter tabs.
    /// </summary>
    private void CreateButtons()
    {
        // The generic "Filter" text stays only when no filter has the current code. For example,
        // with filters All (A) and Open (B) and current "B", the button reads "Open" and tab B is
        // selected.
        string filterName = ResourceHolder.GetText(ResourceHolder.Strings.Filter, UiResourceKeys.Filter);
        ButtonCollection tabs = new ButtonCollection();
        foreach (FilterListItem filter in filters)
        {
            if (filter.Code == currFilterValue)
                filterName = filter.Name;
            tabs.Add(new ActionBarButtonEventArgs { Text = filter.Name, UserData = filter.Code, Command = "ActionSelectFilter", Selected = filter.Code == currFilterValue });
        }
        interFaceControl.Buttons = tabs;
        // The tab bar shows only in tabs mode and only when at least one filter exists.
        IsActionBarVisible = filtersAsTabs && filters.Count > 0;
        buttons = new ButtonCollection();
        // Header order: the filter menu button (menu mode only), Search (unless always shown),
        // Refresh, the host's actions, then close.
        if (filters.Count > 0 && !filtersAsTabs)
            buttons.Add(new ActionBarButtonEventArgs { Text = filterName, Command = "ShowFilterPopup" });
        if (!searchAlways)
            buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(ResourceHolder.Strings.SearchFor, UiResourceKeys.SearchFor), Command = "ShowSearch" });
        buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(ResourceHolder.Strings.ActionRefresh, UiResourceKeys.ActionRefresh), Tag = Refresh });
        // Turns the host's actions into header buttons whose Tag is the action id, which
        // CaptionBarClickButton reads.
        foreach (ActionBarButtonEventArgs action in CreateActionButtons(actions))
            buttons.Add(action);
        buttons.Add(new ActionBarButtonEventArgs { Text = "\u00d7", ToolTipText = ResourceHolder.GetText(ResourceHolder.Strings.TipClose, UiResourceKeys.TipClose), Command = "GoBack" });
        menuHost.Buttons = buttons;
        // Both bars are repainted because both collections were replaced.
        menuHost.Invalidate();
        interFaceControl.Invalidate();
    }

    /// <summary>
    /// The current item, and the ways the console moves it.
    /// </summary>
    internal NavigationListItem CurrentItem
    {
        get { return brwFilter.SelectedItem; }
    }

    internal void SelectItemByCode(string itemCode)
    {
        // Null when no shown item has the code, which clears the selection.
        actFilter = brwFilter.ItemByCode(itemCode);
        brwFilter.SelectedItem = actFilter;
    }

    internal void MoveCurrentItem(int step)
    {
        // XConsole passes +1 or −1 for a picture page's next and previous.
        brwFilter.MoveCurrentRow(step);
    }
    #endregion

}
#endregion
