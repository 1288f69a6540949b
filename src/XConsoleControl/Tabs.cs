/*
 * Shows the accounts an AccountPage has open as a strip of tab buttons and routes the strip's
 * clicks back to that page. Setting Page moves the page subscriptions over and rebuilds the strip.
 * Every add or close the page reports rebuilds the strip again from the page's Accounts. The tab
 * bar's select, close and recently-viewed events call into objPage directly, so Page must be set
 * before the bar is clicked.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XConsoleControl
{
    /// <summary>
    /// The strip of open accounts shown by XConsole.
    /// </summary>
    [ComVisible(true)]
    [Guid("2B6D9E41-7C3A-4F85-A1D2-9E8F7A6B5C07")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class Tabs : UserControl
    {
        private AccountTabBar objTabBar;
        private AccountPage objPage;

        public Tabs()
        {
            objTabBar = new AccountTabBar();
            objTabBar.Dock = DockStyle.Fill;
            objTabBar.SelectAccountTab += TabBar_SelectAccountTab;
            objTabBar.CloseAccountTab += TabBar_CloseAccountTab;
            objTabBar.CloseAllAccountTabs += TabBar_CloseAllAccountTabs;
            objTabBar.ShowRecentlyViewedTabs += TabBar_ShowRecentlyViewedTabs;
            objTabBar.SelectRecentlyViewedTab += TabBar_SelectRecentlyViewedTab;
            objTabBar.ShowAccountTabs += TabBar_ShowAccountTabs;
            Controls.Add(objTabBar);
            Height = 30;
        }

        /// <summary>
        /// The number of account tabs in the strip.
        /// </summary>
        public int Count
        {
            // Each account adds a tab with no Command and a close button with Command CloseTab, so
            // counting null Commands counts accounts: three open accounts make six buttons and a
            // Count of 3.
            get { return objTabBar.AccountBar.Buttons.Count(p => p.Command == null); }
        }

        /// <summary>
        /// The account page whose open accounts the strip shows; the strip hears its opening and
        /// closing of accounts.
        /// </summary>
        internal AccountPage Page
        {
            // The property is write-only. Detaching from the old page first keeps that page from
            // rebuilding this strip after a swap or after disposal.
            set
            {
                if (objPage != null)
                {
                    objPage.AddAccount -= Page_AddAccount;
                    objPage.CloseOpenedAccount -= Page_CloseOpenedAccount;
                    objPage.CloseAllOpenedAccounts -= Page_CloseAllOpenedAccounts;
                }
                objPage = value;
                if (objPage != null)
                {
                    objPage.AddAccount += Page_AddAccount;
                    objPage.CloseOpenedAccount += Page_CloseOpenedAccount;
                    objPage.CloseAllOpenedAccounts += Page_CloseAllOpenedAccounts;
                }
                // The strip is rebuilt even for null, which leaves it empty.
                RefreshTabs();
            }
        }

        /// <summary>
        /// One tab for each open account, the current one selected, each followed by its close
        /// button.
        /// </summary>
        internal void RefreshTabs()
        {
            // A fresh collection replaces the bar's buttons wholesale instead of editing them in
            // place.
            ButtonCollection objButtons = new ButtonCollection();
            if (objPage != null)
            {
                foreach (Account objAccount in objPage.Accounts)
                {
                    ActionBarButtonEventArgs objTab = new ActionBarButtonEventArgs();
                    objTab.Text = objAccount.Name;
                    objTab.ToolTipText = objAccount.Code;
                    objTab.Tag = objAccount;
                    objTab.Selected = objAccount == objPage.CurrentAccount;
                    objButtons.Add(objTab);
                    ActionBarButtonEventArgs objClose = new ActionBarButtonEventArgs();
                    objClose.Text = "x";
                    objClose.ToolTipText = ResourceHolder.GetText(ResourceHolder.Strings.TipClose, UiResourceKeys.TipClose);
                    // The close button carries the same account in Tag so that
                    // TabBar_CloseAccountTab can find it.
                    objClose.Tag = objAccount;
                    objClose.Command = "CloseTab";
                    objButtons.Add(objClose);
                }
            }
            objTabBar.AccountBar.Buttons = objButtons;
            // The bar is invalidated so the replaced buttons get repainted.
            objTabBar.AccountBar.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing Page here unsubscribes from the page, which would otherwise still hold this
            // control through its events.
            if (disposing)
                Page = null;
            base.Dispose(disposing);
        }

        private bool Page_AddAccount(object sender, AddAccountEventArgs args)
        {
            RefreshTabs();
            return true;
        }

        /// <summary>
        /// Neither the closed account nor selectNext matters here; the strip is rebuilt from the
        /// page's Accounts.
        /// </summary>
        private void Page_CloseOpenedAccount(AccountPage sender, Account account, bool selectNext)
        {
            RefreshTabs();
        }

        private void Page_CloseAllOpenedAccounts(object sender, EventArgs e)
        {
            RefreshTabs();
        }

        /// <summary>
        /// The tab bar's events carry the clicked button as sender; its Tag is the account.
        /// </summary>
        private void TabBar_SelectAccountTab(object sender, ItemEventArgs args)
        {
            // Tag was set to the account in RefreshTabs, so the sender must be one of those
            // buttons.
            objPage.CurrentAccount = (Account)((ActionBarButtonEventArgs)sender).Tag;
        }

        private void TabBar_CloseAccountTab(object sender, ItemEventArgs args)
        {
            objPage.CloseAccount((Account)((ActionBarButtonEventArgs)sender).Tag, true);
        }

        private void TabBar_CloseAllAccountTabs(object sender, ItemEventArgs args)
        {
            objPage.CloseAllAccounts();
        }

        /// <summary>
        /// The recently viewed accounts (the history when the host set none), up to
        /// MaxRecentlyViewed, take the place of the tabs.
        /// </summary>
        private void TabBar_ShowRecentlyViewedTabs(object sender, ItemEventArgs args)
        {
            ButtonCollection objButtons = new ButtonCollection();
            // When RecentlyViewedAccounts is null, HistoryAccounts is used. Take caps the list, so
            // a MaxRecentlyViewed of 5 over 8 accounts shows the first 5, and fewer accounts all
            // show.
            foreach (Account objAccount in (objPage.RecentlyViewedAccounts ?? objPage.HistoryAccounts).Take(objPage.MaxRecentlyViewed))
            {
                ActionBarButtonEventArgs objRecent = new ActionBarButtonEventArgs();
                objRecent.Text = objAccount.Name;
                objRecent.ToolTipText = objAccount.Code;
                objRecent.Tag = objAccount;
                objButtons.Add(objRecent);
            }
            objTabBar.RecentBar.Buttons = objButtons;
            objTabBar.RecentlyViewedVisible = true;
        }

        private void TabBar_SelectRecentlyViewedTab(object sender, ItemEventArgs args)
        {
            // The recent list is hidden before the account opens, so the tabs show again.
            objTabBar.RecentlyViewedVisible = false;
            objPage.OpenAccount((Account)((ActionBarButtonEventArgs)sender).Tag, true);
        }

        private void TabBar_ShowAccountTabs(object sender, ItemEventArgs args)
        {
            objTabBar.RecentlyViewedVisible = false;
        }
    }
}
