using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
#region Worktime classes
namespace XConsoleControl
{
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("8A3D8FC7-9CD1-45EF-BA6F-86A22A389DBA")]
    [ComVisible(true)]
    public partial class Worktime : IWorktime, ICloneable
    {
        /// <summary>
        /// The from and to times are kept as plain strings with no parsing or range check here.
        /// </summary>
        private string worktimeTimeFrom;
        private string worktimeTimeTo;
        /// <summary>
        /// Day is stored as given; nothing here limits it to a range.
        /// </summary>
        private int worktimeDay;

        public string TimeFrom
        {
            get { return worktimeTimeFrom; }
            set { worktimeTimeFrom = value; }
        }
        public string TimeTo
        {
            get { return worktimeTimeTo; }
            set { worktimeTimeTo = value; }
        }
        public int Day
        {
            get { return worktimeDay; }
            set { worktimeDay = value; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("6CF562FB-ADA7-48B8-A325-BD4B2456BE4E")]
    [ComVisible(true)]
    public partial class Workweek : IWorkweek, ICloneable
    {
        /// <summary>
        /// The validity bounds are not checked against each other, so ValidFrom may come after
        /// ValidTo.
        /// </summary>
        DateTime workweekValidFrom;
        DateTime workweekValidTo;
        /// <summary>
        /// Worktimes may be null until it is assigned.
        /// </summary>
        Worktimes workweekWorktimes;

        public DateTime ValidFrom
        {
            get { return workweekValidFrom; }
            set { workweekValidFrom = value; }
        }
        public DateTime ValidTo
        {
            get { return workweekValidTo; }
            set { workweekValidTo = value; }
        }
        public Worktimes Worktimes
        {
            get { return workweekWorktimes; }
            set { workweekWorktimes = value; }
        }

        /// <summary>
        /// The copy gets its own Worktimes holding copies of the work times.
        /// </summary>
        public object Clone()
        {
            Workweek objClone = (Workweek)MemberwiseClone();
            if (workweekWorktimes != null)
            {
                objClone.workweekWorktimes = new Worktimes();
                foreach (Worktime objWorktime in workweekWorktimes)
                {
                    objClone.workweekWorktimes.Add((Worktime)objWorktime?.Clone());
                }
            }
            return objClone;
        }
    }
}
#endregion

namespace XConsoleControl
{
    /// <summary>
    /// The console control a host puts on its form: the navigation bar of the host's buttons over
    /// the page of the chosen button.
    /// </summary>
    [ComVisible(true)]
    [Guid("5E0C7A3B-8F21-4D6A-9B3E-1C2D3E4F5A06")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComSourceInterfaces(typeof(IXConsoleEvents))]
    public class XConsole : UserControl
    {
        private NavigationBar navigationBar;
        private NavigationBarButtons navigationBarButtons;
        private NavigationBarButton currentButton;
        private NavigationBarButton previousButton;
        private Control currentPage;
        private FilterPage filterPage;

        /// <summary>
        /// The navigation bar over the list (docked left, when the button has one) and the page.
        /// </summary>
        public XConsole()
        {
            navigationBar = new NavigationBar();
            navigationBar.Dock = DockStyle.Top;
            navigationBar.SelectNavigationBarButton += NavigationBar_SelectNavigationBarButton;
            navigationBar.QuitClicked += delegate { if (QuitClick != null) QuitClick(this, EventArgs.Empty); };
            filterPage = new FilterPage();
            filterPage.Dock = DockStyle.Left;
            filterPage.Visible = false;
            filterPage.ItemSelect += delegate (object sender, NavigationListItem item) { if (NavigationListItemSelect != null) NavigationListItemSelect(currentButton, item); };
            filterPage.ItemExpand += delegate (object sender, NavigationListItem item) { if (NavigationListItemExpand != null) NavigationListItemExpand(currentButton, item); };
            filterPage.ItemChanged += delegate (object sender, NavigationListItem item) { if (NavigationListItemChange != null) NavigationListItemChange(currentButton, item); NavigationListItemChanged(); };
            filterPage.CheckBoxClicked += delegate (object sender, NavigationListItem item) { if (NavigationListCheckBoxClick != null) NavigationListCheckBoxClick(currentButton, item); };
            filterPage.SearchSeek += FilterPage_SearchSeek;
            filterPage.SelectFilter += FilterPage_SelectFilter;
            filterPage.RefreshClick += FilterPage_RefreshClick;
            filterPage.ActionBarPopulate += delegate { if (NavigationListToolBarPopulate != null) NavigationListToolBarPopulate(); };
            filterPage.ActionBarButtonClick += delegate (int actionId) { if (NavigationListToolBarButtonClick != null) NavigationListToolBarButtonClick(actionId); };
            // The bar is docked first, over the whole width, as it is behind the list.
            Controls.Add(filterPage);
            Controls.Add(navigationBar);
            navigationBarButtons = new NavigationBarButtons();
            ResourceHolder.Settings.Parent = this;
        }

        /// <summary>
        /// The one Settings and the one Strings of the control.
        /// </summary>
        public Settings Settings
        {
            get { return ResourceHolder.Settings; }
        }

        public Strings Strings
        {
            get { return ResourceHolder.Strings; }
        }

        /// <summary>
        /// The host's navigation bar buttons; RefreshNavigationBar shows what the host added.
        /// </summary>
        public NavigationBarButtons NavigationBarButtons
        {
            get { return navigationBarButtons; }
            set
            {
                navigationBarButtons = value;
                RefreshNavigationBar();
            }
        }

        /// <summary>
        /// The button whose page is shown; null before the first choice.
        /// </summary>
        public NavigationBarButton CurrentNavigationBarButton
        {
            get { return currentButton; }
        }

        /// <summary>
        /// The page shown now.
        /// </summary>
        internal Control CurrentPage
        {
            get { return currentPage; }
        }

        /// <summary>
        /// The strip of open accounts, shown under the navigation bar; null when there is none.
        /// </summary>
        public Tabs Tabs
        {
            get { return tabs; }
            set
            {
                if (tabs != null) Controls.Remove(tabs);
                tabs = value;
                if (tabs == null) return;
                tabs.Dock = DockStyle.Top;
                Controls.Add(tabs);
                Controls.SetChildIndex(tabs, Controls.GetChildIndex(navigationBar));
            }
        }
        private Tabs tabs;

        /// <summary>
        /// Builds the navigation bar again from NavigationBarButtons: the buttons without a parent
        /// on the main bar, each one's children on its sub bar.
        /// </summary>
        public void RefreshNavigationBar()
        {
            ButtonCollection objMain = new ButtonCollection();
            foreach (NavigationBarButton objButton in navigationBarButtons)
            {
                if (objButton.ParentId != 0 || objButton.IsHidden) continue;
                ActionBarButtonEventArgs objBarButton = CreateBarButton(objButton);
                foreach (NavigationBarButton objChild in navigationBarButtons)
                {
                    if (objChild.ParentId != objButton.Id || objChild.IsHidden) continue;
                    if (objBarButton.SubBarButtons == null)
                        objBarButton.SubBarButtons = new ButtonCollection();
                    objBarButton.SubBarButtons.Add(CreateBarButton(objChild));
                }
                objMain.Add(objBarButton);
            }
            navigationBar.Buttons = objMain;
        }

        private ActionBarButtonEventArgs CreateBarButton(NavigationBarButton objButton)
        {
            ActionBarButtonEventArgs objBarButton = new ActionBarButtonEventArgs();
            objBarButton.Tag = objButton;
            objBarButton.Text = objButton.Name;
            objBarButton.Image = objButton.Image;
            objBarButton.BadgeText = objButton.ShowBadgeValue ? objButton.BadgeValue : null;
            objBarButton.FixedWidth = objButton.FixedWidth;
            objBarButton.BackColor = objButton.BkColor;
            objBarButton.Selected = objButton == currentButton || (currentButton != null && currentButton.ParentId == objButton.Id && objButton.Id != 0);
            return objBarButton;
        }

        private void NavigationBar_SelectNavigationBarButton(object sender, ItemEventArgs args)
        {
            ActionBarButtonEventArgs objBarButton = sender as ActionBarButtonEventArgs;
            if (objBarButton != null)
                SelectNavigationBarButton((NavigationBarButton)objBarButton.Tag);
        }

        /// <summary>
        /// Shows the page of the button (PageCom.Page, or Page) in the page area, and its list
        /// beside it when it has a ListWidth.
        /// </summary>
        public void SelectNavigationBarButton(NavigationBarButton button)
        {
            if (button == currentButton) return;
            previousButton = currentButton;
            currentButton = button;
            Control objPage = button.PageCom != null ? button.PageCom.Page : button.Page;
            if (currentPage != null && currentPage != objPage)
            {
                currentPage.Visible = false;
            }
            currentPage = objPage;
            if (objPage != null)
            {
                objPage.Dock = DockStyle.Fill;
                if (objPage.Parent != this)
                    Controls.Add(objPage);
                objPage.Visible = true;
                objPage.BringToFront();
            }
            filterPage.Visible = button.ListWidth > 0;
            if (button.ListWidth > 0)
            {
                filterPage.Width = button.ListWidth;
                filterPage.ShowList(button);
                PopulateNavigationList();
            }
            NavigationListItemChanged();
            RefreshNavigationBar();
        }

        /// <summary>
        /// Returns to the button chosen before the current one; nothing happens when there is none.
        /// </summary>
        public void SelectPreviousNavigationBarButton()
        {
            if (previousButton != null)
                SelectNavigationBarButton(previousButton);
        }

        /// <summary>
        /// The current item of the list; null when none is current or the button has no list.
        /// </summary>
        public NavigationListItem NavigationListCurrentItem
        {
            get { return HasNavigationList() ? filterPage.CurrentItem : null; }
        }

        /// <summary>
        /// Hides and shows the navigation bar; the list and the page take its room.
        /// </summary>
        public void HiddenConsoleNavigationBar()
        {
            navigationBar.Visible = false;
        }

        public void VisibleConsoleNavigationBar()
        {
            navigationBar.Visible = true;
        }

        /// <summary>
        /// Asks the host for the list's items again (NavigationListPopulate).
        /// </summary>
        public void RefreshNavigationList()
        {
            if (HasNavigationList())
                PopulateNavigationList();
            NavigationListItemChanged();
        }

        /// <summary>
        /// Makes the shown item with the code current; none is current when no item has it.
        /// </summary>
        public void SelectNavigationListItemByCode(string itemCode)
        {
            if (HasNavigationList())
                filterPage.SelectItemByCode(itemCode);
            NavigationListItemChanged();
        }

        /// <summary>
        /// Makes the next or the previous item of the list current, as the user would (the host
        /// hears NavigationListItemChange); nothing happens past either end.
        /// </summary>
        internal void SelectNextNavigationListItem()
        {
            if (HasNavigationList())
                filterPage.MoveCurrentItem(1);
        }

        internal void SelectPreviousNavigationListItem()
        {
            if (HasNavigationList())
                filterPage.MoveCurrentItem(-1);
        }

        private bool HasNavigationList()
        {
            return currentButton != null && currentButton.ListWidth > 0;
        }

        /// <summary>
        /// Hands the host an empty list to fill for the button, its filter and its search, and
        /// shows what it put in, in the button's colours (ListDarkColor).
        /// </summary>
        private void PopulateNavigationList()
        {
            NavigationListItems objItems = new NavigationListItems();
            if (NavigationListPopulate != null)
                NavigationListPopulate(objItems, currentButton, currentButton.CurrentFilterCode, currentButton.CurrentSearchText);
            SetDarkColor(objItems, currentButton.ListDarkColor);
            filterPage.NavigationItems = objItems;
        }

        private static void SetDarkColor(NavigationListItems objItems, bool booDark)
        {
            foreach (NavigationListItem objItem in objItems)
            {
                objItem.IsDarkColor = booDark;
                if (objItem.Subitems != null)
                    SetDarkColor(objItem.Subitems, booDark);
            }
        }

        private void FilterPage_SearchSeek(object sender, string searchText)
        {
            currentButton.CurrentSearchText = searchText;
            if (NavigationListSearch != null)
                NavigationListSearch(currentButton, searchText);
            PopulateNavigationList();
            NavigationListItemChanged();
        }

        private void FilterPage_SelectFilter(object sender, string filterCode)
        {
            currentButton.CurrentFilterCode = filterCode;
            if (NavigationListFilterSelect != null)
                NavigationListFilterSelect(currentButton, filterCode);
            PopulateNavigationList();
            NavigationListItemChanged();
        }

        private void FilterPage_RefreshClick(object sender)
        {
            if (NavigationListRefresh != null)
                NavigationListRefresh(currentButton);
            PopulateNavigationList();
            NavigationListItemChanged();
        }

        /// <summary>
        /// The list of a button with a ListWidth: the host fills it on NavigationListPopulate
        /// (raised when the list is shown, its filter or search changes, or it is refreshed) and
        /// hears the user's choices with the button as the sender.
        /// </summary>
        public event NavigationListPopulateEventHandler NavigationListPopulate;
        public event ItemSelectEventHandler NavigationListItemSelect;
        public event ItemExpandEventHandler NavigationListItemExpand;
        public event ItemChangeEventHandler NavigationListItemChange;
        public event CheckBoxClickedEventHandler NavigationListCheckBoxClick;
        public event SearchSeekEventHandler NavigationListSearch;
        public event SelectFilterEventHandler NavigationListFilterSelect;
        public event RefreshClickEventHandler NavigationListRefresh;

        /// <summary>
        /// The list's tool bar: the host fills NavigationListActions when NavigationListToolBarPopulate
        /// is raised, and hears a click on one as NavigationListToolBarButtonClick(id).
        /// </summary>
        public event ActionBarPopulateEventHandler NavigationListToolBarPopulate;
        public event ActionBarButtonClickEventHandler NavigationListToolBarButtonClick;

        /// <summary>
        /// The quit button of the navigation bar was clicked.
        /// </summary>
        public event EventHandler QuitClick;

        public ActionBarButtons NavigationListActions
        {
            get { return filterPage.Actions; }
            set { filterPage.Actions = value; }
        }

        /// <summary>
        /// A start page's accent colour choice repaints the bars in the new colour; a picture
        /// page's next and previous select the list item after or before the current one; an
        /// account page's search opens the search of the list, and its navigation buttons hide and
        /// show the navigation bar.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            StartPage objStartPage = e.Control as StartPage;
            if (objStartPage != null)
                objStartPage.ColorChanged += StartPage_ColorChanged;
            PicturePage objPicturePage = e.Control as PicturePage;
            if (objPicturePage != null)
            {
                objPicturePage.SelectNextPicture += delegate { SelectNextNavigationListItem(); };
                objPicturePage.SelectPreviousPicture += delegate { SelectPreviousNavigationListItem(); };
            }
            AccountPage objAccountPage = e.Control as AccountPage;
            if (objAccountPage != null)
            {
                objAccountPage.SearchActivate += delegate { if (HasNavigationList()) filterPage.ShowSearch(null); };
                objAccountPage.ShowNavigationBar += delegate { objAccountPage.HideNav = false; };
                objAccountPage.HideNavigationBar += delegate { objAccountPage.HideNav = true; };
            }
        }

        private void StartPage_ColorChanged(object sender, EventArgs e)
        {
            Invalidate(true);
        }

        #region Picture page hooks

        /// <summary>
        /// Tells the shown picture page that it was docked or that the current list item changed.
        /// </summary>
        private void NavigationListItemChanged()
        {
            PicturePage objPicturePage = currentPage as PicturePage;
            if (objPicturePage != null)
                objPicturePage.RefreshImage();
        }

        #endregion
    }
}
