using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using XConsoleControl;


#region FilterPage class
internal partial class FilterPage : BaseControl
{
    private const string Refresh = "Refresh";


    private ItemSelectEventHandler itmSelectExternalEvent;
    private ItemExpandEventHandler itmExpandExternalEvent;
    private ItemChangedEventHandler itmChangedExternalEvent;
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
    private NavigationListItem actFilter;
    private bool headerVisible;
    private bool refreshVisible;
    private bool navigationEnabled;
    private bool sortEnabled;
    private bool browFilterVisible;
    private string currFilterValue;
    private int mouseTop;
    private System.Nullable<int> actFilterAssoInt;
    public event ItemSelectEventHandler ItemSelect;
    public event ItemExpandEventHandler ItemExpand;
    public event ItemChangedEventHandler ItemChanged;
    public event CheckBoxClickedEventHandler CheckBoxClicked;
    public event SearchSeekEventHandler SearchSeek;
    public event RefreshClickEventHandler RefreshClick;
    internal event ActionBarPopulateEventHandler ActionBarPopulate;
    internal event ActionBarButtonClickEventHandler ActionBarButtonClick;
    internal event SelectFilterEventHandler SelectFilter;
    public NavigationListItems NavigationItems
    {
        set { brwFilter.Items = value; }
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
    /// <summary>
    /// Expects the sender to be ActionBarButtonEventArgs; another type gives null and the position
    /// read throws.
    /// </summary>
    private void ShowActions(object button)
    {
        ActionBarButtonEventArgs btn;
        btn = button as ActionBarButtonEventArgs;
        menuHost.ShowMenu(menFilterMenu, btn.Left, btn.Top, btn.Height, LeftRightAlignment.Left);
    }
    private void CaptionBarClickButton(object sender, object button)
    {
        ActionBarButtonEventArgs captionButton;
        captionButton = button as ActionBarButtonEventArgs;
        if (captionButton == null) return;
        // The Tag must hold a boxed int index.
        int index = (int)captionButton.Tag;
        OnActionBarButtonClick(index);
    }

    private void GoBack(object sender)
    {
        XConsole consol;
        consol = this.Parent as XConsole;
        // Assumes an XConsole parent; any other parent makes this throw.
        consol.SelectPreviousNavigationBarButton();
    }

    private void ShowSearch(object sender)
    {
        IsNavigationEnabled = true;
    }

    /// <summary>
    /// The filter code comes from the button's UserData as a string; the browser is shown before
    /// the current filter is set, and only then is its item selected.
    /// </summary>
    private void ActionSelectFilter(object sender)
    {
        string tempCurrFilterValue;
        ActionBarButtonEventArgs gItem;
        gItem = sender as ActionBarButtonEventArgs;
        tempCurrFilterValue = (string)gItem.UserData;
        ShowFilterBrowser(true);
        SetCurrentFilter(tempCurrFilterValue);
        brwFilter.SelectedItem = GetCurrentFilter();
    }

    /// <summary>
    /// The menu is rebuilt on each open so the check mark follows currFilterValue; filters must be
    /// set before this runs.
    /// </summary>
    private void ShowFilterPopup(object sender)
    {
        ActionBarButtonEventArgs cmbRef;
        ChartStyle selItem;
        ContextMenu men;
        MenuItem mItem;
        FilterListItem actItem;
        int count;
        men = new ContextMenu();
        for (count = 0; count < filters.Count; count++)
        {
            actItem = filters[count];
            selItem = new ChartStyle();
            selItem.UserData = actItem.Code;
            selItem.MainText = actItem.Name;

            // The comparison is an ordinal string match, so only an item whose code exactly equals
            // the current value gets checked.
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
            mItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(menuHost.menSelectCommon_MeasureItem);
            mItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(menuHost.menSelectCommon_DrawItem);
            mItem.Click += new EventHandler(SelectFilterItem);
            men.MenuItems.Add(mItem);
        }
        cmbRef = sender as ActionBarButtonEventArgs;
        menuHost.ShowMenu(men, cmbRef.Left, cmbRef.Top, cmbRef.Height, LeftRightAlignment.Right);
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
    /// Placeholders until the console issue.
    /// </summary>
    private void ShowFilterBrowser(bool visible)
    {
    }

    private void SetCurrentFilter(string filterCode)
    {
    }

    private NavigationListItem GetCurrentFilter()
    {
        return actFilter;
    }

    private void SelectFilterItem(object sender, EventArgs e)
    {
    }
    #endregion

}
#endregion
