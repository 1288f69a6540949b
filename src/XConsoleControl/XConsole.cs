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
        DateTime worktimeValidFrom;
        DateTime worktimeValidTo;
        /// <summary>
        /// Worktimes may be null until it is assigned.
        /// </summary>
        Worktimes worktimeWorktimes;

        public DateTime ValidFrom
        {
            get { return worktimeValidFrom; }
            set { worktimeValidFrom = value; }
        }
        public DateTime ValidTo
        {
            get { return worktimeValidTo; }
            set { worktimeValidTo = value; }
        }
        public Worktimes Worktimes
        {
            get { return worktimeWorktimes; }
            set { worktimeWorktimes = value; }
        }

        /// <summary>
        /// The copy gets its own Worktimes holding copies of the work times.
        /// </summary>
        public object Clone()
        {
            Workweek objClone = (Workweek)MemberwiseClone();
            if (worktimeWorktimes != null)
            {
                objClone.worktimeWorktimes = new Worktimes();
                foreach (Worktime objWorktime in worktimeWorktimes)
                {
                    objClone.worktimeWorktimes.Add((Worktime)objWorktime?.Clone());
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
    public class XConsole : UserControl
    {
        private NavigationBar navigationBar;
        private NavigationBarButtons navigationBarButtons;
        private NavigationBarButton currentButton;
        private NavigationBarButton previousButton;
        private Control currentPage;

        public XConsole()
        {
            navigationBar = new NavigationBar();
            navigationBar.Dock = DockStyle.Top;
            navigationBar.SelectNavigationBarButton += NavigationBar_SelectNavigationBarButton;
            Controls.Add(navigationBar);
            navigationBarButtons = new NavigationBarButtons();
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
        /// The strip of open accounts; null when there is none.
        /// </summary>
        public Tabs Tabs { get; set; }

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
                    if (objBarButton.TheElementsbarButton == null)
                        objBarButton.TheElementsbarButton = new ButtonCollection();
                    objBarButton.TheElementsbarButton.Add(CreateBarButton(objChild));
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
            objBarButton.Width = objButton.FixedWidth;
            objBarButton.Selected = objButton == currentButton;
            return objBarButton;
        }

        private void NavigationBar_SelectNavigationBarButton(object sender, ItemEventArgs args)
        {
            ActionBarButtonEventArgs objBarButton = sender as ActionBarButtonEventArgs;
            if (objBarButton != null)
                SelectNavigationBarButton((NavigationBarButton)objBarButton.Tag);
        }

        /// <summary>
        /// Shows the page of the button (PageCom.Page, or Page) in the page area.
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
                NavigationListItemChanged();
            }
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
        /// Placeholders until the console issue.
        /// </summary>
        public NavigationListItem NavigationListCurrentItem
        {
            get
            {
                if (navigationListItems == null || navigationListIndex >= navigationListItems.Count) return null;
                NavigationListItem objItem = navigationListItems[navigationListIndex];
                objItem.IsDarkColor = currentButton != null && currentButton.ListDarkColor;
                return objItem;
            }
        }

        public void HiddenConsoleNavigationBar()
        {
        }

        public void VisibleConsoleNavigationBar()
        {
        }

        public void RefreshNavigationList()
        {
        }

        public void SelectNavigationListItemByCode(string itemCode)
        {
        }

        #region Picture page hooks

        private NavigationListItems navigationListItems;
        private int navigationListIndex;

        /// <summary>
        /// Stand-in until the console issue fills the navigation list from its populate event: the
        /// list's items, the first one current.
        /// </summary>
        public NavigationListItems NavigationListItems
        {
            get { return navigationListItems; }
            set
            {
                navigationListItems = value;
                navigationListIndex = 0;
                NavigationListItemChanged();
            }
        }

        /// <summary>
        /// The item after (before) the current one becomes current; at the end of the list
        /// nothing changes.
        /// </summary>
        internal void SelectNextNavigationListItem()
        {
            if (navigationListItems == null || navigationListIndex >= navigationListItems.Count - 1) return;
            navigationListIndex++;
            NavigationListItemChanged();
        }

        internal void SelectPreviousNavigationListItem()
        {
            if (navigationListIndex <= 0) return;
            navigationListIndex--;
            NavigationListItemChanged();
        }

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
