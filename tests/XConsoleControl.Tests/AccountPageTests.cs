/*
 * Checks how an account page keeps its open accounts and how its caption bar commands reach the
 * console that hosts it. Accounts are matched by Code, so a second open of a known code is
 * refused, and a close with an object holding only that code still removes the open account, which
 * then moves to the history. The helpers find a caption button by its Command on the private
 * "interFaceControl" bar and click it through the Ui helpers, so a renamed field or command fails
 * only at run time.
 */
using System.Linq;
using System.Windows.Forms;
using XConsoleControl;
using Xunit;

public class AccountPageTests
{
    /// <summary>
    /// First throws when no caption button carries the command, so a missing command fails the test
    /// here rather than doing nothing.
    /// </summary>
    private static ActionBarButtonEventArgs CaptionButton(AccountPage page, string command)
    {
        return Ui.Field<ActionBar>(page, "interFaceControl").Buttons.First(p => p.Command == command);
    }

    private static void ClickCaption(AccountPage page, string command)
    {
        Ui.Click(Ui.Field<ActionBar>(page, "interFaceControl"), CaptionButton(page, command));
    }

    [Fact]
    public void ClosingTheChosenTabsAccountMakesTheOtherCurrent()
    {
        Form form = new Form();
        XConsole console = new XConsole { Width = 900, Height = 500 };
        form.Controls.Add(console);
        AccountPageCom pageCom = new AccountPageCom { MultiTabMode = true };
        NavigationBarButton button = new NavigationBarButton { Id = 200, Name = "Accounts", PageCom = pageCom };
        console.NavigationBarButtons = new NavigationBarButtons { button };
        console.SelectNavigationBarButton(button);
        // ShowTabs is set only after the button is selected, once the page already sits in the
        // console.
        pageCom.ShowTabs = true;
        Account anna = new Account { Code = "A1", Name = "Anna" };
        Account bob = new Account { Code = "B2", Name = "Bob" };

        Assert.True(pageCom.OpenAccount(anna));
        Assert.True(pageCom.OpenAccount(bob));
        ActionMenuHost tabBar = Ui.Field<AccountTabBar>(console.Tabs, "objTabBar").AccountBar;
        // An account's own tab is the button whose Tag is that account and whose Command is null;
        // buttons of the same account that carry a command are skipped.
        Ui.Click(tabBar, tabBar.Buttons.First(p => p.Tag == anna && p.Command == null));
        Assert.Same(anna, pageCom.CurrentAccount);
        // ActionCancel closes the current account; with the first account current, the second is
        // expected to become current and keep the only tab left.
        ClickCaption((AccountPage)pageCom.Page, "ActionCancel");

        Assert.Equal(new[] { bob }, pageCom.Accounts);
        Assert.Same(bob, pageCom.CurrentAccount);
        Assert.Equal(1, console.Tabs.Count);
    }

    [Fact]
    public void AnOpenCodeIsFoundAndNotOpenedTwiceAndAClosedOneIsNotFound()
    {
        AccountPage page = new AccountPage { MultiTabMode = true };
        Account anna = new Account { Code = "A1", Name = "Anna" };
        page.OpenAccount(anna);
        page.OpenAccount(new Account { Code = "B2", Name = "Bob" });

        // A code already open returns false and the new object is dropped; the existing account
        // stays in the list and is made current again, although the second account was opened
        // last.
        Assert.False(page.OpenAccount(new Account { Code = "A1", Name = "Anna again" }));
        Assert.Same(anna, page.FindAccount("A1"));
        Assert.Same(anna, page.CurrentAccount);
        Assert.Equal(2, page.Accounts.Count);

        // Only the Code is set, so the account to close is found by code, not by reference.
        page.CloseAccount(new Account { Code = "A1" });
        Assert.Null(page.FindAccount("A1"));
        Assert.Contains(anna, page.HistoryAccounts);
    }

    [Fact]
    public void RecentlyViewedListsTheLatestUpToTheCapAndReopensTheChosenOne()
    {
        Form form = new Form();
        // With a cap of 2 and three accounts opened, the menu lists the two newest, newest first:
        // C3, then B2.
        AccountPage page = new AccountPage { MaxRecentlyViewed = 2 };
        form.Controls.Add(page);
        Account anna = new Account { Code = "A1", Name = "Anna" };
        Account bob = new Account { Code = "B2", Name = "Bob" };
        page.OpenAccount(anna);
        page.OpenAccount(bob);
        page.OpenAccount(new Account { Code = "C3", Name = "Carl" });

        ClickCaption(page, "ActionRecentlyViewed");
        Menu.MenuItemCollection items = Ui.Field<ActionBar>(page, "interFaceControl").Menu.MenuItems;

        Assert.Equal(new[] { "C3", "B2" }, items.Cast<MenuItem>().Select(p => p.Name));
        // Each item carries a ChartStyle in its Tag; the last item of the capped list draws a
        // divider below it.
        Assert.True(((ChartStyle)items[1].Tag).DividerBottom);
        items[1].PerformClick();
        Assert.Same(bob, page.CurrentAccount);
    }

    /// <summary>
    /// A shown form with a console whose one button shows the page, with a list of that width.
    /// </summary>
    private static Form ShownConsole(AccountPageCom pageCom, int listWidth)
    {
        Form form = new Form();
        XConsole console = new XConsole { Dock = DockStyle.Fill };
        form.Controls.Add(console);
        NavigationBarButton button = new NavigationBarButton { Id = 200, Name = "Accounts", PageCom = pageCom, ListWidth = listWidth };
        console.NavigationBarButtons = new NavigationBarButtons { button };
        console.SelectNavigationBarButton(button);
        // The form is shown so that Visible on the console's panels reports their real state,
        // which the search and bar tests assert on.
        form.Show();
        return form;
    }

    [Fact]
    public void ASearchTheHostDoesNotCancelOpensTheSearchOfTheConsolesList()
    {
        AccountPageCom pageCom = new AccountPageCom();
        bool hostSearches = true;
        // The host's handler writes cancel by ref: true keeps the search with the host, false lets
        // the page open the search panel of the console's list.
        pageCom.SearchClick += (ref bool cancel) => cancel = hostSearches;
        using (Form form = ShownConsole(pageCom, 200))
        {
            XConsole console = (XConsole)form.Controls[0];
            SearchPanel search = Ui.Field<SearchPanel>(Ui.Field<FilterPage>(console, "filterPage"), "searchPanel");

            ClickCaption((AccountPage)pageCom.Page, "ActionSearch");
            Assert.False(search.Visible);
            hostSearches = false;
            ClickCaption((AccountPage)pageCom.Page, "ActionSearch");

            Assert.True(search.Visible);
        }
    }

    [Fact]
    public void TheNavigationButtonsHideAndShowTheConsolesBar()
    {
        AccountPageCom pageCom = new AccountPageCom();
        using (Form form = ShownConsole(pageCom, 0))
        {
            XConsole console = (XConsole)form.Controls[0];
            NavigationBar bar = Ui.Field<NavigationBar>(console, "navigationBar");

            ClickCaption((AccountPage)pageCom.Page, "HideNavBar");
            Assert.False(bar.Visible);
            // Hiding the bar also sets HideNav on the page object.
            Assert.True(pageCom.HideNav);
            ClickCaption((AccountPage)pageCom.Page, "ShowNavBar");
            Assert.True(bar.Visible);
        }
    }
}
