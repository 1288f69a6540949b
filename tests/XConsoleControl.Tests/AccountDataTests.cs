using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XConsoleControl;
using Xunit;

public class AccountDataTests
{
    private readonly List<string> events = new List<string>();

    /// <summary>
    /// An account page, not shown (its menus only open in its bars), with its data view.
    /// </summary>
    private static AccountPage NewPage()
    {
        return new AccountPage { Width = 800, Height = 600, Visible = false, InfoViewHeight = 120 };
    }

    private static void Open(AccountPage page, Account account)
    {
        page.CurrentAccount = account;
    }

    /// <summary>
    /// Three sections; the host gives two visits (the second disabled) and an invoice between.
    /// </summary>
    private AccountPage PageWithRows(Account account)
    {
        AccountPage page = NewPage();
        page.RelatedData = new RelatedDataItems { new RelatedData { Id = 1, Enabled = true }, new RelatedData { Id = 2, Enabled = true }, new RelatedData { Id = 3, Enabled = true } };
        page.DataViewPopulate += (rows, item) =>
        {
            events.Add("populate " + item.Code);
            rows.Add(new DataViewRow { RelatedDataId = 1, Key = 11, Date = new DateTime(2024, 1, 5), Label = "Visit A" });
            rows.Add(new DataViewRow { RelatedDataId = 2, Key = 21, Date = new DateTime(2024, 1, 20), Label = "Invoice A" });
            rows.Add(new DataViewRow { RelatedDataId = 1, Key = 12, Date = new DateTime(2024, 2, 1), Label = "Visit B", Disabled = true });
        };
        page.DataViewRowSelect += row => events.Add("select " + row.Label);
        page.RelatedDataEnable += (id, enabled) => events.Add("enable " + id + " " + enabled);
        Open(page, account);
        return page;
    }

    /// <summary>
    /// The labels the timeline shows, line by line, section by section.
    /// </summary>
    private static List<string> Shown(AccountPage page)
    {
        return Ui.Field<TimelineView>(page, "tmlControl").Rows.Cast<DataGridViewRow>().SelectMany(p => p.Cells.Cast<DataGridViewCell>()).Select(p => p.Value).OfType<DateRow>().SelectMany(p => p.Rows).Select(p => p.Label).ToList();
    }

    /// <summary>
    /// Opens the menu of a button of the view bar.
    /// </summary>
    private static Menu.MenuItemCollection Menu(AccountPage page, string button)
    {
        ActionMenuHost bar = Ui.Field<ActionMenuHost>(page, "menuHost");
        Ui.Click(bar, Ui.Field<ActionBarButtonEventArgs>(page, button));
        return bar.Menu.MenuItems;
    }

    /// <summary>
    /// The host's rows show newest first, then oldest first once the view menu says so; a click
    /// on a row selects it.
    /// </summary>
    [Fact]
    public void HostRowsShowInTheChosenOrderAndAClickSelectsOne()
    {
        AccountPage page = PageWithRows(new Account { Code = "A1", ShowTimeline = true });
        Assert.Contains("populate A1", events);
        Assert.Equal(3, page.CountRows);
        Assert.Equal(new[] { "Visit B", "Invoice A", "Visit A" }, Shown(page));

        Menu(page, "viewButton")[0].PerformClick();
        Assert.Equal(new[] { "Visit A", "Invoice A", "Visit B" }, Shown(page));

        TimelineView timeline = Ui.Field<TimelineView>(page, "tmlControl");
        System.Drawing.Rectangle cell = timeline.GetCellDisplayRectangle(1, 0, false);
        Ui.Click(timeline, cell.Left + 20, cell.Top + 5);
        Assert.Equal("select Visit A", events.Last());
        Assert.Equal(11, page.SelectedRow.Key);
    }

    /// <summary>
    /// A section turned off in the visible menu leaves the view and the data menu, the host
    /// hears it, and the current section moves to one still shown; a section without rows shows
    /// only when it is shown always.
    /// </summary>
    [Fact]
    public void DisabledSectionsLeaveTheView()
    {
        AccountPage page = PageWithRows(new Account { Code = "A1", DefaultRelatedData = 2 });
        Assert.Equal(2, page.CurrentRelatedDataId);
        Assert.Equal(new[] { "Invoice A" }, Shown(page));

        Menu(page, "visibleButton")[1].PerformClick();
        Assert.Equal("enable 2 False", events.Last());
        Assert.Equal(1, page.CurrentRelatedDataId);
        Assert.Equal(new[] { "Visit B", "Visit A" }, Shown(page));
        Assert.Single(Ui.Field<TimelineControlBase>(page, "overviewControl").Rows);
        Assert.Single(Menu(page, "dataButton"));

        page.RelatedData[2].ShowSectionAlways = true;
        page.EnableAllRelatedData(true);
        Ui.Call(page, "SetInFullLayout");
        Assert.Equal(4, Ui.Field<TimelineView>(page, "tmlControl").Columns.Count);
        page.EnableRelatedData(1, false);
        Assert.Equal(new[] { "Invoice A" }, Shown(page));
    }

    /// <summary>
    /// The row of that section and key is selected, and stays so when the host gives its rows
    /// again; an unknown key selects none.
    /// </summary>
    [Fact]
    public void SelectDataViewRowFindsTheRowByKey()
    {
        AccountPage page = PageWithRows(new Account { Code = "A1", ShowTimeline = true });
        TimelineView timeline = Ui.Field<TimelineView>(page, "tmlControl");
        page.SelectDataViewRow(1, 12);
        Assert.Equal("Visit B", page.SelectedRow.Label);

        page.RefreshDataView();
        Assert.Equal("Visit B", page.SelectedRow.Label);
        Assert.Same(page.SelectedRow, timeline.CurrentDataRow);

        page.SelectDataViewRow(2, 12);
        Assert.Null(page.SelectedRow);
        Assert.DoesNotContain(events, p => p.StartsWith("select"));
    }

    /// <summary>
    /// A tab shows its own rows in its columns, with its badge; a click on the current tab
    /// collapses the view and a click on a tab expands it, as the account keeps; a click on a
    /// selectable cell reaches the host.
    /// </summary>
    [Fact]
    public void InfoViewTabsSelectAndCollapse()
    {
        Account account = new Account { Code = "A1", InfoViewExpanded = true };
        InfoViewTab contact = new InfoViewTab { Id = 1, DrawBadge = true };
        contact.AddFixedWidthColumn(100);
        contact.AddEqualWidthColumns(2);
        InfoViewTab notes = new InfoViewTab { Id = 2 };
        AccountPage page = NewPage();
        page.InfoViewTabs = new InfoViewTabs { contact, notes };
        page.InfoViewPopulate += (rows, item) =>
        {
            rows.Add(new InfoViewRow { TabId = 1, Cells = new InfoViewCells { new InfoViewCell { Caption = "Name", Selectable = true } } });
            rows.Add(new InfoViewRow { TabId = 1 });
            rows.Add(new InfoViewRow { TabId = 2 });
        };
        page.InfoViewCellClick += cell => events.Add("click " + cell.Caption);
        Open(page, account);
        InfoView info = Ui.Field<InfoView>(page, "iViControl");
        ActionMenuHost tabs = Ui.Field<ActionMenuHost>(info, "tabBar");
        InfoViewControl cells = Ui.Field<InfoViewControl>(info, "infoViewControl");

        Assert.Equal(new[] { "2", null }, tabs.Buttons.Select(p => p.BadgeText));
        Assert.Equal(2, cells.RowCount);
        Assert.Equal(new[] { 100, 3 }, new[] { cells.Columns[0].Width, cells.Columns.Count });
        Ui.Click(cells, 20, cells.GetCellDisplayRectangle(0, 0, false).Top + 5);
        Assert.Equal(new[] { "click Name" }, events);

        Ui.Click(tabs, tabs.Buttons[1]);
        Assert.Same(notes, cells.CurrentTab);
        Assert.Equal(new[] { 1, 120 }, new[] { cells.RowCount, info.Height });

        Ui.Click(tabs, tabs.Buttons[1]);
        Assert.False(account.InfoViewExpanded);
        Assert.Equal(info.CollapsedHeight, info.Height);

        Ui.Click(tabs, tabs.Buttons[0]);
        Assert.True(account.InfoViewExpanded);
        Assert.Equal(120, info.Height);
        Assert.Same(contact, cells.CurrentTab);
    }
}
