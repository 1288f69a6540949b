using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XConsoleControl;


namespace XConsoleControl
{
    #region  AccountPage class
    public partial class AccountPage : BasePage
    {
        private const string Chart = "Chart";
        private const string Ascending = "Ascending";
        private const string Descending = "Descending";

        private ActionBar interFaceControl;
        private ActionMenuHost menuHost;
        private GridPanel dViControl;
        private InfoView iViControl;
        private SubOptionsBar subOptionsBar;
        private TimelineView tmlControl;
        private RelatedDataPanel relDataControl;
        private TimelineControlBase overviewControl;
        private Accounts accounts;
        private Accounts history;
        private Accounts recents;
        private Account currentAccount;
        private InfoViewTabs tabs;
        private RelatedDataItems relatedDataItems;
        private DataViewRows dViRows;
        private DataViewRow selectedRow;
        private ActionBarButtons buttonsForOptMenu;
        private System.Windows.Forms.ContextMenu menVisible;
        private System.Windows.Forms.ContextMenu menActions;
        private System.Windows.Forms.ContextMenu menLastUsed;
        private System.Windows.Forms.ContextMenu menView;
        private System.Windows.Forms.ContextMenu menData;
        private DataViewHost dataViewHost;
        private bool showTabs;
        private bool sortAscending;
        private bool chartOverview;
        private bool hideNav;
        private bool hideNew;
        private bool hideSearch;
        private bool madeOptions;
        private bool wideLayout;
        private bool multiTab;
        private bool relDataVisible;

        private int maxRecViewed;
        private int shownRecents;
        private int infoViewHeight;
        private int mouseLeft;
        private int mouseTop;
        private int relDataId;
        private System.Nullable<int> selRelDataId;

        private DataViewPopulateEventHandler dViPopulatingExternalEvent;
        private DataViewRowSelectEventHandler dViRowSelectingExternalEvent;
        private DataViewTipActivateEventHandler dViTipActivatingExternalEvent;
        private DataViewColumnResizeEventHandler dViColumnResizingExternalEvent;
        private DataViewColumnMoveEventHandler dViColumnMovingExternalEvent;
        private HeaderBarPopulateEventHandler hrBPopulatingExternalEvent;
        private InfoViewPopulateEventHandler iViPopulatingExternalEvent;
        private InfoViewCellClickEventHandler iViCellClickingExternalEvent;
        private InfoViewCellEndEditEventHandler iViCellEndEditingExternalEvent;
        private SearchClickEventHandler srcStateChangingExternalEvent;
        private NewClickEventHandler newStateChangingExternalEvent;
        private AccountEventHandler editStateChangingExternalEvent;
        private AccountEventHandler delStateChangingExternalEvent;
        private InfoClickEventHandler infStateChangingExternalEvent;
        private AccountEventHandler addHistoryExternalEvent;
        private ActionBarPopulateEventHandler tbrPopulatingExternalEvent;
        private ActionBarButtonClickEventHandler tbrClickingExternalEvent;
        private ActionBarPopulateEventHandler obrPopulatingExternalEvent;
        private ActionBarButtonClickEventHandler obrClickingExternalEvent;
       
        private RelatedDataEnableEventHandler rldPopulatingExternalEvent;
        
        private AddAccountEventHandler addActiveExternalEvent;
        private CloseAccountEventHandler delActiveExternalEvent;
        private EventHandler srcActivateExternalEvent;
        private EventHandler delAllActiveExternalEvent;

        private EventHandler navBarShowExternalEvent;
        private EventHandler navBarHideExternalEvent;

        /// <summary>
        /// Creates the open and history account lists, the caption bar with the page's buttons, the
        /// special bar of its options and the actions menu; InitializeDataView adds the data view
        /// under its header bar, which also holds the host's actions.
        /// </summary>
        public AccountPage()
        {
            Strings strings = ResourceHolder.Strings;
            accounts = new Accounts();
            history = new Accounts();
            maxRecViewed = 10;
            interFaceControl = new ActionBar();
            interFaceControl.Dock = DockStyle.Top;
            interFaceControl.CaptionBarVisible = true;
            interFaceControl.CaptionBold = true;
            interFaceControl.Height = 58;
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.TipSearch, UiResourceKeys.TipSearch), "ActionSearch"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.TipNew, UiResourceKeys.TipNew), "ActionNew"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.TipEdit, UiResourceKeys.TipEdit), "ActionEdit"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.TipDelete, UiResourceKeys.TipDelete), "ActionDelete"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.InfoDetails, UiResourceKeys.InfoDetails), "ActionInfo"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.TipClose, UiResourceKeys.TipClose), "ActionCancel"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.RecentlyViewed, UiResourceKeys.RecentlyViewed), "ActionRecentlyViewed"));
            interFaceControl.Buttons.Add(CreateCaptionButton("...", "ShowMenuActions"));
            interFaceControl.Buttons.Add(CreateCaptionButton("\u00bb", "ShowActionBar"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.Modules, UiResourceKeys.Modules), "HideNavBar"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.Modules, UiResourceKeys.Modules), "ShowNavBar"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.Expand, UiResourceKeys.Expand), "ActionLayout"));
            interFaceControl.Buttons.Add(CreateCaptionButton(ResourceHolder.GetText(strings.Quit, UiResourceKeys.Quit), "ActionClose"));
            CaptionButton("ShowNavBar").Visible = false;
            CaptionButton("ShowNavBar").Selected = true;
            CaptionButton("ActionClose").Visible = false;
            interFaceControl.MouseDown += new MouseEventHandler(interFaceControl_MouseDown);
            subOptionsBar = new SubOptionsBar();
            subOptionsBar.Visible = false;
            subOptionsBar.CaptionBarButtonClick += new ItemEventHandler(subOptionsBar_CaptionBarButtonClick);
            menActions = new System.Windows.Forms.ContextMenu();
            Controls.Add(subOptionsBar);
            Controls.Add(interFaceControl);
            RefreshCaption();
            InitializeDataView();
        }
        #endregion
        #region  AccountPage events
        /// <summary>
        /// Event raised when the DataView component needs to be populated
        /// </summary>
        public event DataViewPopulateEventHandler DataViewPopulate;

        /// <summary>
        /// Event raised when the DataView component row is selected
        /// </summary>
        public event DataViewRowSelectEventHandler DataViewRowSelect;

        /// <summary>
        /// Event raised when the DataView component row is activated (tip)
        /// </summary>
        public event DataViewTipActivateEventHandler DataViewTipActivate;

        /// <summary>
        /// Event raised when the DataView table columns are re-sized
        /// </summary>
        public event DataViewColumnResizeEventHandler DataViewColumnResize;

        /// <summary>
        /// Event raised when the DataView table columns are re-ordered
        /// </summary>
        public event DataViewColumnMoveEventHandler DataViewColumnMove;

        /// <summary>
        /// Event raised when the HeaderView component needs to be populated
        /// </summary>
        public event HeaderBarPopulateEventHandler HeaderBarPopulate;

        /// <summary>
        /// Event raised when the InfoView component needs to be populated
        /// </summary>
        public event InfoViewPopulateEventHandler InfoViewPopulate;

        /// <summary>
        /// Event raised when the InfoView component cell is clicked
        /// </summary>
        public event InfoViewCellClickEventHandler InfoViewCellClick;

        /// <summary>
        /// Event raised when the InfoView component cell end edit
        /// </summary>
        public event InfoViewCellEndEditEventHandler InfoViewCellEndEdit;
       
        /// <summary>
        /// Event raised when the Search function is activated
        /// </summary>
        public event SearchClickEventHandler SearchClick;

        /// <summary>
        /// Event raised when the New function is activated
        /// </summary>
        public event NewClickEventHandler NewClick;

        /// <summary>
        /// Event raised when the Edit function is activated
        /// </summary>
        public event AccountEventHandler EditClick;

        /// <summary>
        /// Event raised when the Delete function is activated
        /// </summary>
        public event AccountEventHandler DeleteClick;

        /// <summary>
        /// Event raised when the Info function is activated
        /// </summary>
        public event InfoClickEventHandler InfoClick;

        public event AccountEventHandler HistoryAdd;

        /// <summary>
        /// Event raised when the toolbar is populated
        /// </summary>
        public event ActionBarPopulateEventHandler AccountToolBarPopulate;

        /// <summary>
        /// Event raised when the toolbar button is clicked
        /// </summary>
        public event ActionBarButtonClickEventHandler AccountToolBarButtonClick;

        /// <summary>
        /// Event raised when the SpecialBar is populated
        /// </summary>
        public event ActionBarPopulateEventHandler AccountOptionBarPopulate;

        /// <summary>
        /// Event raised when the SpecialBar button is clicked
        /// </summary>
        public event ActionBarButtonClickEventHandler AccountOptionBarButtonClick;
        
        /// <summary>
        /// Event raised when the component relateddata are enabled
        /// </summary>
        public event RelatedDataEnableEventHandler RelatedDataEnable;

        /// <summary>
        /// Event raised when an DataView row is added
        /// </summary>
        internal event AddAccountEventHandler AddAccount;

        /// <summary>
        /// Event raised when an DataView row is deleted
        /// </summary>
        internal event CloseAccountEventHandler CloseOpenedAccount;

        /// <summary>
        /// Event raised when the Search function is activated
        /// </summary>
        internal event EventHandler SearchActivate;
        
        /// <summary>
        /// Event raised when all DataView rows are deleted
        /// </summary>
        internal event EventHandler CloseAllOpenedAccounts;

        internal event EventHandler ShowNavigationBar;
        internal event EventHandler HideNavigationBar;
        #endregion
        #region  AccountPage special properties 
        /// <summary>
        /// Gets the account collection contained in the DataView control object
        /// </summary>

        public Accounts Accounts
        {
            get { return accounts; }
        }

        /// <summary>
        /// Gets the history account collection contained in the DataView control object
        /// </summary>
        public Accounts HistoryAccounts
        {
            get { return history; }
        }

        /// <summary>
        /// Gets or sets the recently viewed account collection
        /// </summary>
        public Accounts RecentlyViewedAccounts
        {
            get { return recents; }
            set { recents = value; }
        }

        /// <summary>
        /// Gets the numbers of rows contained in the DataView control object
        /// </summary>
        public int CountRows
        {
            get { return dViRows.Count; }
        }

        /// <summary>
        /// Sets the console's strip of open accounts visible.
        /// </summary>
        public bool ShowTabs
        {
            get { return showTabs; }
            set
            {
                showTabs = value;
                XConsole consol;
                // Tabs is owned by the parent XConsole, so nothing happens until this page is
                // hosted and shown there; the flag is still stored for later reads.
                consol = this.Parent as XConsole;
                if (consol == null || consol.CurrentPage != this) return;
                // The tab strip is created lazily, only when tabs are turned on and none exists
                // yet; it shows the accounts of the page shown.
                if (showTabs && consol.Tabs == null)
                {
                    consol.Tabs = new XConsoleControl.Tabs();
                }
                if (showTabs)
                    consol.Tabs.Page = this;
                if (consol.Tabs != null)
                    consol.Tabs.Visible = showTabs;
                if (!showTabs && consol.Tabs != null)
                {
                    // Hiding tabs disposes the strip only when it holds at most one tab; with two
                    // or more it is kept and just made invisible, so open tabs are not lost.
                    if (consol.Tabs.Count <= 1)
                    {
                        consol.Tabs.Dispose();
                        consol.Tabs = null;
                    }
                }

            }
        }

        /// <summary>
        /// Sets the navigation bar visible or hidden  
        /// </summary>
        public bool HideNav
        {
            get { return hideNav; }
            set
            {
                hideNav = value;
                CaptionButton("HideNavBar").Visible = !hideNav;
                CaptionButton("ShowNavBar").Visible = hideNav;
                interFaceControl.Invalidate();
                XConsole consol;
                consol = this.Parent as XConsole;
                // When the page is not shown in an XConsole the value is only remembered and the
                // navigation bar is left untouched.
                if (consol == null || consol.CurrentPage != this) return;
                if (hideNav)
                    consol.HiddenConsoleNavigationBar();
                else
                    consol.VisibleConsoleNavigationBar();
            }
        }

        /// <summary>
        /// Sets the New button visible or hidden 
        /// </summary>
        public bool HideNew
        {
            get { return hideNew; }
            set
            {
                hideNew = value;
                CaptionButton("ActionNew").Visible = !hideNew;
                interFaceControl.Invalidate();
            }
        }

        /// <summary>
        /// Sets the Search button visible or hidden
        /// </summary>
        public bool HideSearch
        {
            get { return hideSearch; }
            set
            {
                hideSearch = value;
                CaptionButton("ActionSearch").Visible = !hideSearch;
                interFaceControl.Invalidate();
            }
        }

        /// <summary>
        /// Shows or hides Close at once.
        /// </summary>
        public new bool EnableClose
        {
            get { return enableClose; }
            set
            {
                enableClose = value;
                CaptionButton("ActionClose").Visible = enableClose;
                interFaceControl.Invalidate();
            }
        }

        /// <summary>
        /// Full screen hides the caption band and the tool bar; the caption's buttons stay, so the
        /// layout button leads back.
        /// </summary>
        public new bool FullScreen
        {
            get { return fullScreen; }
            set
            {
                fullScreen = value;
                interFaceControl.CaptionBarVisible = !fullScreen;
                interFaceControl.Height = fullScreen ? 30 : 58;
                CaptionButton("ActionLayout").Text = fullScreen ? ResourceHolder.GetText(ResourceHolder.Strings.Collapse, UiResourceKeys.Collapse) : ResourceHolder.GetText(ResourceHolder.Strings.Expand, UiResourceKeys.Expand);
                CaptionButton("ActionLayout").Selected = fullScreen;
                menuHost.Visible = !fullScreen;
                interFaceControl.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the available option menu list
        /// </summary>
     
        public ActionBarButtons Options
        {
            set
            {
                buttonsForOptMenu = value;
            }
            get { return buttonsForOptMenu; }
        }

        /// <summary>
        /// Gets or sets the Infoview Tabs list
        /// </summary>
        public InfoViewTabs InfoViewTabs
        {
            set { tabs = value; }
            get { return tabs; }
        }

        /// <summary>
        /// Gets or sets the selected account
        /// </summary>
        public Account CurrentAccount
        {
            set
            {
                currentAccount = value;
                RefreshCaption();
                ShowAccountData();
            }
            get { return currentAccount; }
        }

        /// <summary>
        /// Gets or sets the max number of items in the recently viewed list
        /// </summary>
        public int MaxRecentlyViewed
        {
            set { maxRecViewed = value; }
            get { return maxRecViewed; }
        }

        /// <summary>
        /// Gets or sets the infoview height 
        /// </summary>
        public int InfoViewHeight
        {
            set { infoViewHeight = value; }
            get { return infoViewHeight; }
        }
        /// <summary>
        /// Gets or sets the related data items
        /// </summary>
        public RelatedDataItems RelatedData
        {
            set { relatedDataItems = value; }
            get { return relatedDataItems; }
        }

        /// <summary>
        /// Gets or sets the sort direction of dataview rows  
        /// </summary>
        public bool SortAscending
        {
            set { sortAscending = value; }
            get { return sortAscending; }
        }

        /// <summary>
        /// Gets or sets a value indicating if the dataview rows are shows in a timeline
        /// </summary>
        public TimelineLayout TimelineLayout
        {
            // Only Wide maps to true; every other TimelineLayout value is stored as Standard.
            set { wideLayout = value == TimelineLayout.Wide; }
            get { return !wideLayout ? TimelineLayout.Standard : TimelineLayout.Wide; }
        }

        /// <summary>
        /// Gets or sets a value indicating if the overview bar shows the activity as chart
        /// </summary>
        public bool ShowOverviewAsChart
        {
            set { chartOverview = value; }
            get { return chartOverview; }
        }


        /// <summary>
        /// Gets or sets a value indicating if the accounts dragged and dropped are displayed in a new tab
        /// </summary>
        public bool MultiTabMode
        {
            set { multiTab = value; }
            get { return multiTab; }
        }


        /// <summary>
        /// Gets the selected related data item identifier
        /// </summary>
        public int CurrentRelatedDataId
        {
            get { return relDataId; }
            
        }

        /// <summary>
        /// Gets the selected datavIew row
        /// </summary>
        public DataViewRow SelectedRow
        {
            get { return selectedRow; }

        }
        #endregion 
        #region  AccountPage events management
        private void CaptionBarClickButton(object sender, object button)
        {
            ActionBarButtonEventArgs captionButton;
            captionButton = button as ActionBarButtonEventArgs;
            if (captionButton == null) return;
            // The caption button's Tag must hold a boxed int index; any other type throws on the
            // unboxing cast.
            OnActionBarButtonClick((int)captionButton.Tag);
        }

        private void SelectTimeline(Object sender)
        {
            SetInFullLayout();
        }
        private void SelectOverview(Object sender)
        {
            SetInCompactLayout();
        }
        /// <summary>
        /// Expects an ActionBarButtonEventArgs sender whose UserData is a boxed int related-data id.
        /// </summary>
        private void SelectData(Object sender)
        {
            ActionBarButtonEventArgs btn;
            btn = sender as ActionBarButtonEventArgs;
            ShowRelatedData((int)btn.UserData);
        }
        private void ActionClose(Object sender)
        {
            // Assumes the page is hosted in an XConsole; with another parent the cast gives null
            // and this call throws.
            (this.Parent as XConsole).SelectPreviousNavigationBarButton();
        }

        private void ActionLayout(Object sender)
        {
            // Toggles between full-screen and normal layout on each click.
            FullScreen = !fullScreen;

        }
        private void ActionNew(Object sender)
        {
            OnNewClick();
        }
        private void ActionEdit(Object sender)
        {
            OnEditClick(currentAccount);
        }
        private void ActionDelete(Object sender)
        {
            OnDeleteClick(currentAccount);
        }
        private void ActionInfo(Object sender)
        {
            OnInfoClick(currentAccount);
        }
        private void ActionCancel(Object sender)
        {
            CloseAccount(currentAccount, true);
        }
        /// <summary>
        /// The search is activated only if no SearchClick handler set cancel to true.
        /// </summary>
        private void ActionSearch(Object sender)
        {
            bool cancel;
            cancel = false;
            OnSearchClick(ref cancel);
            if (cancel == false)
            {
                OnSearchActivate(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Builds a fresh owner-drawn menu on each click from the recently viewed list, capped at
        /// maxRecViewed entries.
        /// </summary>
        private void ActionRecentlyViewed(Object sender)
        {
            System.Windows.Forms.ContextMenu men;
            System.Windows.Forms.MenuItem mItem;
            ChartStyle selItem;
            int count;
            ActionBarButtonEventArgs btn;
            string code;
            string littleText;
            string mainText;
            count = 0;
            men = new System.Windows.Forms.ContextMenu();
            // With no recents list set, the history list is shared as the source, or an empty list
            // if history is also null.
            if (recents == null)
            {
                recents = history ?? new Accounts();
            }
            foreach (Account curr in recents)
            {
                // A maxRecViewed of zero or less produces an empty menu.
                if (count >= maxRecViewed)
                {
                    break;
                }
                code = curr.Code;
                // Little text is the code plus ";" and the birthdate, with the date left out when
                // it is DateTime.MinValue, e.g. "A12" or "A12;01/02/1980".
                littleText = curr.Code + (curr.Birthdate == DateTime.MinValue ? "" : ";" + curr.Birthdate.ToShortDateString());
                mainText = curr.Name;
                selItem = new ChartStyle();
                selItem.MainText = mainText;
                selItem.LittleText = littleText;
                selItem.Selected = true;
                selItem.MainFontSize = 250;
                selItem.LittleFontSize = 45;
                selItem.LeftIcon = curr.Icon;
                selItem.RightIcon = curr.Icon;
                selItem.IconWidth = Funcs.IconWidth;
                selItem.IconHeight = Funcs.IconHeight;
                selItem.ColorEnable = curr.ColorEnable;
                selItem.Values = curr.ExtraData;
                selItem.ValuesVisible = true;
                mItem = new System.Windows.Forms.MenuItem();
                mItem.Text = mainText;
                mItem.Name = code;
                mItem.Tag = selItem;
                mItem.OwnerDraw = true;
                mItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(menLastUsed_MeasureItem);
                mItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(menLastUsed_DrawItem);
                mItem.Click += new EventHandler(SelectRecentlyViewed);
                count += 1;
                // A divider goes under every item but the last in the list; when the cap cuts the
                // list short, the last shown item still gets a divider.
                if (count < recents.Count)
                {
                    selItem.DividerBottom = true;
                }
                men.MenuItems.Add(mItem);
            }
            // Records how many items were actually added to the menu, which can be fewer than
            // recents.Count.
            shownRecents = count;
            btn = sender as ActionBarButtonEventArgs;
            interFaceControl.ShowMenu(men, btn.Left, btn.Top, btn.Height, LeftRightAlignment.Left);
        }
        private void ShowNavBar(Object sender)
        {
            OnShowNavigationBar(EventArgs.Empty);
        }
        private void HideNavBar(Object sender)
        {
            OnHideNavigationBar(EventArgs.Empty);
        }
        private void ShowMenuActions(Object sender)
        {
            ActionBarButtonEventArgs btn;
            btn = sender as ActionBarButtonEventArgs;
            interFaceControl.ShowMenu(menActions, btn.Left, btn.Top, btn.Height, LeftRightAlignment.Right);
        }
        private void ShowActionBar(Object sender)
        {
            ActionBarButtonEventArgs btn;
            btn = sender as ActionBarButtonEventArgs;
            // The bar is placed horizontally at the button and vertically at the last recorded
            // mouse position.
            subOptionsBar.Location = new Point(btn.Left, mouseTop);
            ShowSpecialBar(true, true);
        }

        private void ShowSubActions(object button)
        {
            base.FillSubActions(button, menuHost, this.actions);
        }

        /// <summary>
        /// A press on the caption bar records its position and closes an open special bar.
        /// </summary>
        private void interFaceControl_MouseDown(object sender, MouseEventArgs e)
        {
            mouseTop = e.Y;
            subOptionsBar.Visible = false;
        }

        /// <summary>
        /// Choosing an option closes the special bar; the option's id reaches the host.
        /// </summary>
        private void subOptionsBar_CaptionBarButtonClick(object sender, ItemEventArgs args)
        {
            ActionBarButtonEventArgs btn;
            btn = sender as ActionBarButtonEventArgs;
            ShowSpecialBar(false, false);
            OnOptionBarButtonClick((int)btn.Tag);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ShowInConsole();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            ShowInConsole();
        }

        /// <summary>
        /// The console's tab strip and navigation bar follow the page: shown, the page fills its
        /// tool bar again and applies ShowTabs and HideNav; hidden, it hides the strip and gives
        /// the navigation bar back.
        /// </summary>
        private void ShowInConsole()
        {
            XConsole consol;
            consol = this.Parent as XConsole;
            if (consol == null) return;
            if (Visible)
            {
                RefreshToolBar();
                ShowTabs = showTabs;
                if (hideNav) HideNav = true;
            }
            else
            {
                if (consol.Tabs != null) consol.Tabs.Visible = false;
                if (hideNav) consol.VisibleConsoleNavigationBar();
            }
        }

        /// <summary>
        /// Check marks are rebuilt on every open so the menu reflects the current sort direction
        /// and chart mode.
        /// </summary>
        private void ShowMenuView(Object sender)
        {
            ChartStyle selData;
            ActionBarButtonEventArgs btn;
            foreach (System.Windows.Forms.MenuItem curr in menView.MenuItems)
            {
                selData = curr.Tag as ChartStyle;
                if (selData != null)
                {
                    // Icons are cleared first so that only the active option shows a check mark.
                    selData.LeftIcon = "";
                    selData.RightIcon = "";
                    switch (curr.Name)
                    {
                        case Ascending:
                            if (sortAscending == true)
                            {
                                selData.LeftIcon = "check_mark.bmp";
                                selData.RightIcon = "check_mark_selected.bmp";
                            }
                            break;
                        case Descending:
                            if (sortAscending == false)
                            {
                                selData.LeftIcon = "check_mark.bmp";
                                selData.RightIcon = "check_mark_selected.bmp";
                            }
                            break;
                        case Chart:
                            if (chartOverview == true)
                            {
                                selData.LeftIcon = "check_mark.bmp";
                                selData.RightIcon = "check_mark_selected.bmp";
                            }
                            break;
                    }
                }
            }
            btn = sender as ActionBarButtonEventArgs;
           
            menuHost.ShowMenu(menView, btn.Left, btn.Top, btn.Height, LeftRightAlignment.Left);
        }
        /// <summary>
        /// Each item whose DataId is non-zero is checked when its related data item is enabled;
        /// items with DataId 0 or no matching item stay unchecked.
        /// </summary>
        private void ShowMenuVisible(object button)
        {
            ActionBarButtonEventArgs btn;
            RelatedData curRelData;
            foreach (System.Windows.Forms.MenuItem item in menVisible.MenuItems)
            {
                ChartStyle selData = item.Tag as ChartStyle;
                if (selData != null)
                {
                    selData.LeftIcon = "";
                    selData.RightIcon = "";
                    if (selData.DataId != 0)
                    {
                        // relatedDataItems must be set before this menu opens, or the lookup
                        // throws.
                        curRelData = relatedDataItems.FirstOrDefault(p => p.Id == selData.DataId);
                        if (curRelData != null)
                        {
                            selData.LeftIcon = (curRelData.Enabled ? "check_mark.bmp" : "");
                            selData.RightIcon = (curRelData.Enabled ? "check_mark_selected.bmp" : "");
                        }
                    }
                }
            }
            btn = button as ActionBarButtonEventArgs;
            menuHost.ShowMenu(menVisible, btn.Left, btn.Top, btn.Height, LeftRightAlignment.Left);
        }
        private void ShowMenuData(object button)
        {
            ActionBarButtonEventArgs btn;
            btn = button as ActionBarButtonEventArgs;
            // The data menu is rebuilt before each display.
            CreateMenuData();
            menuHost.ShowMenu(menData, btn.Left, btn.Top, btn.Height, LeftRightAlignment.Right);
        }
        #endregion
        #region  AccountPage accounts
        /// <summary>
        /// Finds the open account with this code; null when none is open.
        /// </summary>
        public Account FindAccount(string code)
        {
            return accounts.FirstOrDefault(p => p.Code == code);
        }

        /// <summary>
        /// Opens the account and adds it to the history; an account whose code is open already is
        /// only selected. Answers whether it opened the account.
        /// </summary>
        public bool OpenAccount(Account item, bool select = true)
        {
            Account opened;
            opened = FindAccount(item.Code);
            if (opened != null)
            {
                if (select) CurrentAccount = opened;
                return false;
            }
            accounts.Add(item);
            // The history holds each account once, the latest opened first.
            opened = history.FirstOrDefault(p => p.Code == item.Code);
            if (opened != null) history.Remove(opened);
            history.Insert(0, item);
            OnHistoryAdd(item);
            if (select) CurrentAccount = item;
            OnAddAccount(item, select);
            return true;
        }

        /// <summary>
        /// Closes the open account with the item's code, the current one when item is null. When
        /// it was current, the account after it (or the last one) becomes current if selectNext,
        /// else none.
        /// </summary>
        public void CloseAccount(Account item = null, bool selectNext = true)
        {
            Account opened;
            int index;
            opened = item == null ? currentAccount : FindAccount(item.Code);
            if (opened == null) return;
            index = accounts.IndexOf(opened);
            accounts.RemoveAt(index);
            if (opened == currentAccount)
            {
                CurrentAccount = selectNext && accounts.Count > 0 ? accounts[Math.Min(index, accounts.Count - 1)] : null;
            }
            OnCloseOpenedAccount(opened, selectNext);
        }

        public void CloseAllAccounts()
        {
            accounts.Clear();
            CurrentAccount = null;
            OnCloseAllOpenedAccounts(EventArgs.Empty);
        }

        private static ActionBarButtonEventArgs CreateCaptionButton(string text, string command)
        {
            ActionBarButtonEventArgs btn;
            btn = new ActionBarButtonEventArgs();
            btn.Text = text;
            btn.ToolTipText = text;
            btn.Command = command;
            return btn;
        }

        private ActionBarButtonEventArgs CaptionButton(string command)
        {
            return interFaceControl.Buttons.First(p => p.Command == command);
        }

        /// <summary>
        /// The caption shows the current account, the buttons acting on it are enabled only when
        /// there is one, and the console's tab strip marks its tab.
        /// </summary>
        private void RefreshCaption()
        {
            XConsole consol;
            interFaceControl.CaptionText = currentAccount == null ? "" : currentAccount.Name;
            interFaceControl.CaptionSubText = currentAccount == null ? "" : currentAccount.Code;
            CaptionButton("ActionEdit").Enabled = currentAccount != null;
            CaptionButton("ActionDelete").Enabled = currentAccount != null;
            CaptionButton("ActionInfo").Enabled = currentAccount != null;
            CaptionButton("ActionCancel").Enabled = currentAccount != null;
            interFaceControl.Invalidate();
            consol = this.Parent as XConsole;
            if (consol != null && consol.Tabs != null)
                consol.Tabs.RefreshTabs();
        }

        /// <summary>
        /// The host fills Actions (AccountToolBarPopulate), then the tool bar and the actions menu
        /// show them.
        /// </summary>
        private void RefreshToolBar()
        {
            System.Windows.Forms.MenuItem mItem;
            OnToolBarPopulate();
            ButtonCollection objButtons = new ButtonCollection { timelineButton, overviewButton, viewButton, visibleButton, dataButton };
            foreach (ActionBarButtonEventArgs objAction in CreateActionButtons(actions))
                objButtons.Add(objAction);
            menuHost.Buttons = objButtons;
            menuHost.Invalidate();
            menActions.MenuItems.Clear();
            if (actions != null)
            {
                foreach (ActionBarButton curr in actions)
                {
                    if (curr.ParentId != 0 || !curr.Visible) continue;
                    mItem = CreateActionMenuItem(curr);
                    // The children of an action open from its item.
                    foreach (ActionBarButton child in actions)
                    {
                        if (child.ParentId == curr.Id && child.Visible)
                            mItem.MenuItems.Add(CreateActionMenuItem(child));
                    }
                    menActions.MenuItems.Add(mItem);
                }
            }
            CaptionButton("ShowMenuActions").Visible = menActions.MenuItems.Count > 0;
            interFaceControl.Invalidate();
        }

        private System.Windows.Forms.MenuItem CreateActionMenuItem(ActionBarButton action)
        {
            System.Windows.Forms.MenuItem mItem;
            int actionId;
            actionId = action.Id;
            mItem = new System.Windows.Forms.MenuItem(action.Text, delegate { OnActionBarButtonClick(actionId); });
            mItem.Enabled = action.Enabled;
            mItem.Checked = action.Checked;
            return mItem;
        }
        #endregion
        #region  AccountPage raisers
        private void OnActionBarButtonClick(int actionId)
        {
            if (AccountToolBarButtonClick != null)
                AccountToolBarButtonClick(actionId);
        }
        private void OnNewClick()
        {
            if (NewClick != null)
                NewClick();
        }
        private void OnEditClick(Account account)
        {
            if (EditClick != null)
                EditClick(account);
        }
        private void OnDeleteClick(Account account)
        {
            if (DeleteClick != null)
                DeleteClick(account);
        }
        private void OnInfoClick(Account account)
        {
            if (InfoClick != null)
                InfoClick(account);
        }
        private void OnHistoryAdd(Account account)
        {
            if (HistoryAdd != null)
                HistoryAdd(account);
        }
        private void OnToolBarPopulate()
        {
            if (AccountToolBarPopulate != null)
                AccountToolBarPopulate();
        }
        private void OnOptionBarPopulate()
        {
            if (AccountOptionBarPopulate != null)
                AccountOptionBarPopulate();
        }
        private void OnOptionBarButtonClick(int actionId)
        {
            if (AccountOptionBarButtonClick != null)
                AccountOptionBarButtonClick(actionId);
        }
        private void OnAddAccount(Account account, bool select)
        {
            AddAccountEventArgs args;
            args = new AddAccountEventArgs();
            args.Account = account;
            args.Select = select;
            if (AddAccount != null)
                AddAccount(this, args);
        }
        private void OnCloseAllOpenedAccounts(EventArgs e)
        {
            if (CloseAllOpenedAccounts != null)
                CloseAllOpenedAccounts(this, e);
        }
        private void OnCloseOpenedAccount(Account account, bool selectNext)
        {
            if (CloseOpenedAccount != null)
                CloseOpenedAccount(this, account, selectNext);
        }
        private void OnSearchClick(ref bool cancel)
        {
            if (SearchClick != null)
                SearchClick(ref cancel);
        }
        private void OnSearchActivate(EventArgs e)
        {
            if (SearchActivate != null)
                SearchActivate(this, e);
        }
        private void OnShowNavigationBar(EventArgs e)
        {
            if (ShowNavigationBar != null)
                ShowNavigationBar(this, e);
        }
        private void OnHideNavigationBar(EventArgs e)
        {
            if (HideNavigationBar != null)
                HideNavigationBar(this, e);
        }
        #endregion
        #region  AccountPage recently viewed
        /// <summary>
        /// A recently viewed item is measured and drawn as the other owner-drawn menus, with the
        /// account's extra values beside its name.
        /// </summary>
        private void menLastUsed_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            interFaceControl.menSelectCommon_MeasureItem(sender, e);
            e.ItemWidth += TextRenderer.MeasureText(RecentlyViewedValues(sender), SystemFonts.MenuFont).Width + 8;
        }

        /// <summary>
        /// The extra values are drawn in colour when the account's ColorEnable is set, else grey.
        /// </summary>
        private void menLastUsed_DrawItem(object sender, DrawItemEventArgs e)
        {
            ChartStyle selItem;
            interFaceControl.menSelectCommon_DrawItem(sender, e);
            selItem = (sender as System.Windows.Forms.MenuItem).Tag as ChartStyle;
            TextRenderer.DrawText(e.Graphics, RecentlyViewedValues(sender), SystemFonts.MenuFont, new Rectangle(e.Bounds.Left, e.Bounds.Top + 4, e.Bounds.Width - 8, e.Bounds.Height - 8), selItem.ColorEnable ? SystemColors.HotTrack : SystemColors.GrayText, TextFormatFlags.Right | TextFormatFlags.Top);
        }

        private static string RecentlyViewedValues(object sender)
        {
            ChartStyle selItem;
            System.Collections.Generic.List<object> values;
            selItem = (sender as System.Windows.Forms.MenuItem).Tag as ChartStyle;
            values = selItem.Values as System.Collections.Generic.List<object>;
            if (!selItem.ValuesVisible || values == null) return "";
            return string.Join("  ", values);
        }

        /// <summary>
        /// Opens the recently viewed account whose code the item carries.
        /// </summary>
        private void SelectRecentlyViewed(object sender, EventArgs e)
        {
            System.Windows.Forms.MenuItem mItem;
            Account selItem;
            mItem = sender as System.Windows.Forms.MenuItem;
            selItem = recents.FirstOrDefault(p => p.Code == mItem.Name);
            if (selItem != null)
                OpenAccount(selItem, true);
        }

        /// <summary>
        /// Shows or hides the special bar of the host's Options at subOptionsBar's place. The host
        /// fills Options (AccountOptionBarPopulate) each time it is shown; an option with children
        /// is a click of that option (ShowSubOptions). No animation here.
        /// </summary>
        private void ShowSpecialBar(bool visible, bool animate)
        {
            ActionMenuHost optBar;
            optBar = subOptionsBar.SubOptionsButton;
            if (visible)
            {
                OnOptionBarPopulate();
                optBar.Buttons = CreateActionButtons(buttonsForOptMenu);
                foreach (ActionBarButtonEventArgs curr in optBar.Buttons)
                    if (curr.Command != null) curr.Command = "ShowSubOptions";
                subOptionsBar.Width = 16;
                using (Graphics g = optBar.CreateGraphics())
                    optBar.LayoutButtons(g);
                foreach (ActionBarButtonEventArgs curr in optBar.Buttons)
                    subOptionsBar.Width = Math.Max(subOptionsBar.Width, curr.Left + curr.Width);
                subOptionsBar.BringToFront();
            }
            subOptionsBar.Visible = visible;
        }
        #endregion
    }
}
