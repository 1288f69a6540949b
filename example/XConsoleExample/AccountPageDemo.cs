/*
 * Builds the account page shown under navigation button 200 and lists the sample accounts beside
 * it. The navigation list handlers act only for button 200: one filters the sample accounts by a
 * case-insensitive name search, and the other finds the selected account by its code and opens it
 * on the page. The tool bar and option bar populate handlers replace the page's Actions and
 * Options with new button sets each time. The remaining events only print.
 */
using System;
using System.Collections.Generic;
using XConsoleControl;

namespace XConsoleExample
{
    internal partial class MainForm
    {
        /// <summary>
        /// This is kept in a field because the tool bar and option bar handlers and the list
        /// selection handler reach the page after this method returns.
        /// </summary>
        private AccountPageCom accountPage;

        /// <summary>
        /// The host's own accounts, listed beside the page: a click opens one, and the page's
        /// Search, which the host does not cancel, opens the search of the list.
        /// </summary>
        private static readonly Account[] sampleAccounts =
        {
            new Account { Code = "A100", Name = "Anna Berger", Birthdate = new DateTime(1980, 2, 1), ExtraData = new List<object> { "Vienna" }, ColorEnable = true },
            new Account { Code = "B200", Name = "Bruno Costa", Birthdate = new DateTime(1975, 7, 12), ExtraData = new List<object> { "Porto" } },
            new Account { Code = "C300", Name = "Clara Dumont", ExtraData = new List<object> { "Lyon" }, ColorEnable = true },
            new Account { Code = "D400", Name = "David Evans", Birthdate = new DateTime(1990, 11, 30) }
        };

        partial void AddAccountPage(NavigationBarButtons buttons)
        {
            // These tips and labels go on the one Strings object held by the console, not on this
            // page.
            Strings strings = console.Strings;
            strings.TipSearch = "Search";
            strings.TipNew = "New";
            strings.TipEdit = "Edit";
            strings.TipDelete = "Delete";
            strings.InfoDetails = "Info";
            strings.TipCloseAll = "Close all";
            strings.RecentlyViewed = "Recently viewed";
            strings.Tabs = "Tabs";
            strings.Modules = "Navigation";
            strings.Expand = "Full screen";
            strings.Collapse = "Normal";
            strings.Quit = "Close";

            accountPage = new AccountPageCom();
            accountPage.MultiTabMode = true;
            accountPage.ShowTabs = true;
            accountPage.EnableClose = true;
            // At most three accounts are kept as recently viewed.
            accountPage.MaxRecentlyViewed = 3;
            // Sections, info tabs and data handlers are set up before the page is placed under its
            // button.
            AddAccountData(accountPage);
            // The handler leaves cancel unchanged, so the search is not cancelled.
            accountPage.SearchClick += (ref bool cancel) => Print("SearchClick");
            accountPage.NewClick += () => Print("NewClick");
            accountPage.EditClick += item => Print("EditClick " + item.Code);
            accountPage.DeleteClick += item => Print("DeleteClick " + item.Code);
            accountPage.InfoClick += item => Print("InfoClick " + item.Code);
            accountPage.HistoryAdd += item => Print("HistoryAdd " + item.Code);
            accountPage.AccountToolBarPopulate += AccountPage_AccountToolBarPopulate;
            accountPage.AccountToolBarButtonClick += actionId => Print("AccountToolBarButtonClick " + actionId);
            accountPage.AccountOptionBarPopulate += AccountPage_AccountOptionBarPopulate;
            accountPage.AccountOptionBarButtonClick += actionId => Print("AccountOptionBarButtonClick " + actionId);
            // Id 200 is the value the list handlers below test, so that they act only for this
            // button.
            buttons.Add(new NavigationBarButton { Id = 200, Name = "Accounts", PageCom = accountPage, ListWidth = 200 });
            console.NavigationListPopulate += (items, button, filterCode, searchText) =>
            {
                // The populate event is shared by every button, so each handler in the form
                // returns early for any id but its own.
                if (button.Id != 200) return;
                foreach (Account account in sampleAccounts)
                {
                    // An empty or null search lists all four accounts. A search for "br" matches
                    // only the second account's name, because case is ignored.
                    if (string.IsNullOrEmpty(searchText) || account.Name.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0)
                        items.Add(new NavigationListItem { ItemCode = account.Code, Title = account.Name });
                }
            };
            console.NavigationListItemSelect += (sender, item) =>
            {
                // The sender is the button whose list was clicked. Array.Find looks the code up in
                // the same array the list items were made from, and the print shows what
                // OpenAccount returned.
                if (((NavigationBarButton)sender).Id == 200)
                    Print("Opening " + item.ItemCode + ", opened " + accountPage.OpenAccount(Array.Find(sampleAccounts, a => a.Code == item.ItemCode)));
            };
        }

        private void AccountPage_AccountToolBarPopulate()
        {
            Print("AccountToolBarPopulate");
            // Actions get a new set each time. Buttons 3 and 4 have ParentId 2, which places them
            // under Send.
            accountPage.Actions = new ActionBarButtons
            {
                new ActionBarButton { Id = 1, Text = "Print", Visible = true, Enabled = true },
                new ActionBarButton { Id = 2, Text = "Send", Visible = true, Enabled = true },
                new ActionBarButton { Id = 3, Text = "E-mail", ParentId = 2, Visible = true, Enabled = true },
                new ActionBarButton { Id = 4, Text = "Letter", ParentId = 2, Visible = true, Enabled = true }
            };
        }

        private void AccountPage_AccountOptionBarPopulate()
        {
            Print("AccountOptionBarPopulate");
            // Option ids 11 and 12 are the values the option bar click handler prints.
            accountPage.Options = new ActionBarButtons
            {
                new ActionBarButton { Id = 11, Text = "Mark", Visible = true, Enabled = true },
                new ActionBarButton { Id = 12, Text = "Archive", Visible = true, Enabled = true }
            };
        }
    }
}
