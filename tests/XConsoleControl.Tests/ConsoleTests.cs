/*
 * Checks a console driven by its host's navigation buttons: the main and sub bars, and the list
 * shown beside a page, with the events the host hears while filtering, searching, checking,
 * expanding, moving through and refreshing that list. Each test records the events in a list and
 * compares the whole sequence at the end, so an extra event, a missing one or one out of order
 * fails it. Controls are reached through private fields by name, and clicks and key presses go
 * through the Ui helpers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XConsoleControl;
using Xunit;

public class ConsoleTests
{
    /// <summary>
    /// A console on a form that is never shown (so no menu blocks), with the host's buttons.
    /// </summary>
    private static XConsole Console(params NavigationBarButton[] buttons)
    {
        Form form = new Form { Width = 900, Height = 600 };
        XConsole console = new XConsole { Dock = DockStyle.Fill };
        form.Controls.Add(console);
        NavigationBarButtons objButtons = new NavigationBarButtons();
        foreach (NavigationBarButton button in buttons)
            objButtons.Add(button);
        // The buttons are assigned only after the console is on the form, and none is selected
        // here.
        console.NavigationBarButtons = objButtons;
        return console;
    }

    private static FilterListItems Filters()
    {
        return new FilterListItems { new FilterListItem { Code = "ALL", Name = "All" }, new FilterListItem { Code = "CUS", Name = "Customers" } };
    }

    /// <summary>
    /// Fills the list as a host does: A1 (with a sub-item), B1 and C1, or only B1 for the
    /// customers; the search keeps the codes that hold it.
    /// </summary>
    private static void Fill(NavigationListItems items, string filter, string search)
    {
        foreach (string code in filter == "CUS" ? new[] { "B1" } : new[] { "A1", "B1", "C1" })
        {
            if (!string.IsNullOrEmpty(search) && !code.Contains(search)) continue;
            NavigationListItem item = new NavigationListItem { ItemCode = code, Title = code };
            // Only A1 gets a sub-item, which makes it the one expandable row.
            if (code == "A1")
                item.Subitems = new NavigationListItems { new NavigationListItem { ItemCode = "A1.1" } };
            items.Add(item);
        }
    }

    private static ActionMenuHost Bar(object owner, string name)
    {
        return Ui.Field<ActionMenuHost>(owner, name);
    }

    private static NavigationListPanel Panel(XConsole console)
    {
        return Ui.Field<NavigationListPanel>(Ui.Field<FilterPage>(console, "filterPage"), "brwFilter");
    }

    /// <summary>
    /// Clicks a row of the list at x.
    /// </summary>
    private static void ClickRow(NavigationListPanel panel, int row, int x)
    {
        // The 5 pixels down keep the click inside the row; x chooses which part of the row is hit.
        Ui.Click(panel, x, panel.GetRowDisplayRectangle(row, false).Top + 5);
    }

    [Fact]
    public void HostChoosesPagesAndFiltersSearchesAndSelectsInTheList()
    {
        BasePage home = new BasePage();
        NavigationBarButton homeButton = new NavigationBarButton { Id = 1, Name = "Home", Page = home };
        NavigationBarButton contacts = new NavigationBarButton { Id = 2, Name = "Contacts", Page = new BasePage(), ListWidth = 300, Filters = Filters(), CurrentFilterCode = "ALL", ListHasCheckBoxes = true };
        XConsole console = Console(homeButton, contacts);
        List<string> heard = new List<string>();
        console.NavigationListPopulate += (items, button, filter, search) => { heard.Add("populate " + button.Name + " " + filter + " " + search); Fill(items, filter, search); };
        console.NavigationListItemSelect += (sender, item) => heard.Add("select " + item.ItemCode);
        console.SelectNavigationBarButton(homeButton);
        Assert.Same(console, home.Parent);

        ActionMenuHost main = Bar(Ui.Field<NavigationBar>(console, "navigationBar"), "eb_main_actionbar");
        // The second main button opens the contacts; because of its list width, the console
        // populates the list at once with filter ALL and an empty search, and Fill answers that
        // with three rows.
        Ui.Click(main, main.Buttons[1]);
        Assert.Same(contacts, console.CurrentNavigationBarButton);
        Assert.Equal(3, Panel(console).Rows.Count);

        FilterPage list = Ui.Field<FilterPage>(console, "filterPage");
        ActionMenuHost header = Bar(list, "menuHost");
        // The first header button opens the filter menu; item 1 is the CUS filter, which makes the
        // console populate again with that code.
        Ui.Click(header, header.Buttons[0]);
        header.Menu.MenuItems[1].PerformClick();
        SearchPanel search = Ui.Field<SearchPanel>(list, "searchPanel");
        Ui.Field<TextBox>(search, "txtSearch").Text = "B";
        // The handler for Enter is called directly; it populates with the chosen filter and the
        // typed text together, which is why the third populate carries both CUS and B.
        Ui.Call(search, "txtSearch_KeyDown", search, new KeyEventArgs(Keys.Enter));
        ClickRow(Panel(console), 0, 150);
        Assert.Equal("B1", console.NavigationListCurrentItem.ItemCode);

        // The last header button is expected to take the console back to the home page.
        Ui.Click(header, header.Buttons[header.Buttons.Count - 1]);
        Assert.Same(homeButton, console.CurrentNavigationBarButton);
        Assert.Equal(new[] { "populate Contacts ALL ", "populate Contacts CUS ", "populate Contacts CUS B", "select B1" }, heard);
    }

    [Fact]
    public void ChildrenOpenTheSubBarAndBackReturnsHiddenButtonsStayOffTheBar()
    {
        NavigationBarButton reports = new NavigationBarButton { Id = 2, Name = "Reports" };
        NavigationBarButton daily = new NavigationBarButton { Id = 3, ParentId = 2, Name = "Daily", Page = new BasePage(), FixedWidth = 120 };
        // Hidden is left off the main bar, Daily has a parent and appears only on the sub bar, and
        // Quit is added after the host's buttons, so Mail sits at index 2 and Quit at index 3.
        XConsole console = Console(new NavigationBarButton { Id = 1, Name = "Home", Page = new BasePage() }, reports, daily,
            new NavigationBarButton { Id = 4, Name = "Hidden", IsHidden = true }, new NavigationBarButton { Id = 5, Name = "Mail", ShowBadgeValue = true, BadgeValue = "7" });
        int quits = 0;
        console.QuitClick += delegate { quits++; };
        NavigationBar bar = Ui.Field<NavigationBar>(console, "navigationBar");
        ActionMenuHost main = Bar(bar, "eb_main_actionbar");
        ActionMenuHost sub = Bar(bar, "eb_sub_actionbar");
        Assert.Equal(new[] { "Home", "Reports", "Mail", "Quit" }, main.Buttons.Select(b => b.Text));
        Assert.Equal("7", main.Buttons[2].BadgeText);

        // Reports has children and no page, so its click puts the bar into options mode and shows
        // its children on the sub bar instead of showing a page.
        Ui.Click(main, main.Buttons[1]);
        Assert.True(Ui.Field<bool>(bar, "inShowOptionsMode"));
        Assert.Equal("Daily", sub.Buttons[0].Text);
        // The test expects a click at point (10, 10) of the sub bar to leave options mode without
        // choosing a page.
        Ui.Click(sub, 10, 10);
        Assert.False(Ui.Field<bool>(bar, "inShowOptionsMode"));
        Assert.Null(console.CurrentNavigationBarButton);

        Ui.Click(main, main.Buttons[1]);
        Ui.Click(sub, sub.Buttons[0]);
        // FixedWidth sets the width of the sub bar button; once a child is chosen, its parent on
        // the main bar is marked selected.
        Assert.Equal(120, sub.Buttons[0].Width);
        Assert.Same(daily, console.CurrentNavigationBarButton);
        Assert.False(Ui.Field<bool>(bar, "inShowOptionsMode"));
        Assert.True(main.Buttons[1].Selected);

        Ui.Click(main, main.Buttons[3]);
        Assert.Equal(1, quits);
    }

    [Fact]
    public void ListItemsCheckExpandMoveAndKeepTheCurrentOneOnRefreshInTheButtonsColours()
    {
        // ListDarkColor on the button is carried to the list's items, sub-items included.
        NavigationBarButton contacts = new NavigationBarButton { Id = 1, Name = "Contacts", ListWidth = 300, ListHasCheckBoxes = true, ListDarkColor = true };
        XConsole console = Console(contacts);
        List<string> heard = new List<string>();
        console.NavigationListPopulate += (items, button, filter, search) => { heard.Add("populate"); Fill(items, filter, search); };
        console.NavigationListCheckBoxClick += (sender, item) => heard.Add("check " + item.ItemCode + " " + item.Checked);
        console.NavigationListItemExpand += (sender, item) => heard.Add("expand " + item.ItemCode + " " + item.Expanded);
        console.NavigationListItemChange += (sender, item) => heard.Add("change " + item.ItemCode);
        console.NavigationListRefresh += sender => heard.Add("refresh " + ((NavigationBarButton)sender).Name);
        console.SelectNavigationBarButton(contacts);
        NavigationListPanel panel = Panel(console);
        Assert.True(panel.Items[0].IsDarkColor && panel.Items[0].Subitems[0].IsDarkColor);

        // The glyph is at the left, then the check box.
        ClickRow(panel, 1, 25);
        // Before the expand, row 1 is B1, so the click at x = 25 checks B1 and makes it current
        // first; the click at x = 10 on row 0 expands A1, and its sub-item then shows under it.
        ClickRow(panel, 0, 10);
        Assert.Equal(new[] { "A1", "A1.1", "B1", "C1" }, panel.Rows.Cast<DataGridViewRow>().Select(r => ((NavigationListItem)r.Tag).ItemCode));

        // Selecting by code raises no change event, and the second move forward, at the last row,
        // raises none either; only the moves to C1 and back to B1 are heard.
        console.SelectNavigationListItemByCode("B1");
        console.SelectNextNavigationListItem();
        console.SelectNextNavigationListItem();
        console.SelectPreviousNavigationListItem();
        // Header button 1 refreshes: the host hears NavigationListRefresh with the button as
        // sender, the list is populated again, and B1 stays current.
        Ui.Click(Bar(Ui.Field<FilterPage>(console, "filterPage"), "menuHost"), Bar(Ui.Field<FilterPage>(console, "filterPage"), "menuHost").Buttons[1]);
        Assert.Equal("B1", console.NavigationListCurrentItem.ItemCode);
        Assert.Equal(new[] { "populate", "change B1", "check B1 True", "change A1", "expand A1 True", "change C1", "change B1", "refresh Contacts", "populate" }, heard);
    }

    [Fact]
    public void ListToolBarIsPopulatedFirstAndFilterTabsChooseTheFilter()
    {
        NavigationBarButton contacts = new NavigationBarButton { Id = 1, Name = "Contacts", ListWidth = 300, Filters = Filters(), CurrentFilterCode = "ALL", ShowFiltersAsTabs = true, EnableSearch = true };
        XConsole console = Console(contacts);
        List<string> heard = new List<string>();
        // The toolbar event comes before the first populate, and its handler sets the actions the
        // header will show.
        console.NavigationListToolBarPopulate += () =>
        {
            heard.Add("toolbar");
            // Copy has ParentId 7, so it becomes a menu item under Mail rather than a header
            // button.
            console.NavigationListActions = new ActionBarButtons { new ActionBarButton { Id = 7, Text = "Mail", Visible = true, Enabled = true }, new ActionBarButton { Id = 8, ParentId = 7, Text = "Copy", Visible = true, Enabled = true } };
        };
        console.NavigationListToolBarButtonClick += id => heard.Add("click " + id);
        console.NavigationListFilterSelect += (sender, code) => heard.Add("filter " + code);
        console.NavigationListPopulate += (items, button, filter, search) => heard.Add("populate " + filter);
        console.SelectNavigationBarButton(contacts);

        FilterPage list = Ui.Field<FilterPage>(console, "filterPage");
        ActionMenuHost header = Bar(list, "menuHost");
        ActionMenuHost tabs = Bar(list, "interFaceControl");
        Assert.Equal(new[] { UiResourceKeys.ActionRefresh, "Mail", "\u00d7" }, header.Buttons.Select(b => b.Text));
        Ui.Click(header, header.Buttons[1]);
        header.Menu.MenuItems[0].PerformClick();
        // With ShowFiltersAsTabs set, the filters are tabs on the list's interFaceControl bar; tab
        // 1 raises NavigationListFilterSelect with CUS, stores that code on the button and
        // populates the list again.
        Ui.Click(tabs, tabs.Buttons[1]);
        Assert.True(tabs.Buttons[1].Selected);
        Assert.Equal("CUS", contacts.CurrentFilterCode);
        Assert.Equal(new[] { "toolbar", "populate ALL", "click 8", "filter CUS", "populate CUS" }, heard);
    }
}
