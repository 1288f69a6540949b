/*
 * Tests the start page's command bar and caption bar inside an XConsole. The constructor runs
 * afresh for each test and sets two groups and six commands; ParentId makes a sub-command, and a
 * group's ButtonId ties that group to a command. It then builds the bar, shows the page, and
 * collects CommandBarButtonClick ids in clicks. Shown finds a laid-out button by its Tag id, and
 * the tests click through Ui and check what the bar shows and what the host hears.
 */
using System.Collections.Generic;
using System.Drawing;
using XConsoleControl;
using Xunit;

public class StartPageTests
{
    private readonly List<int> clicks = new List<int>();
    private readonly XConsole console = new XConsole { Width = 800, Height = 600 };
    private readonly StartPageCom start = new StartPageCom();

    /// <summary>
    /// The host's start page as the example joins it: a group of commands, "Reports" (3) with
    /// the sub-commands 4 and 5, and a group opened from "Reports" holding command 6 with the
    /// sub-command 7.
    /// </summary>
    public StartPageTests()
    {
        start.Title = "Start";
        start.ListStyle = true;
        start.Groups = new ButtonGroups { new ButtonGroup { Id = 1, Text = "Customers" }, new ButtonGroup { Id = 2, Text = "More reports", ButtonId = 3 } };
        start.Commands = new CommandBarButtons
        {
            new CommandBarButton { Id = 1, GroupId = 1, Text = "New" },
            new CommandBarButton { Id = 3, GroupId = 1, Text = "Reports" },
            new CommandBarButton { Id = 4, ParentId = 3, Text = "Sales" },
            new CommandBarButton { Id = 5, ParentId = 3, Text = "Visits" },
            new CommandBarButton { Id = 6, GroupId = 2, Text = "Yearly" },
            new CommandBarButton { Id = 7, ParentId = 6, Text = "By region" },
        };
        start.CommandBarButtonClick += commandId => clicks.Add(commandId);
        // The bar is refreshed only after Groups and Commands are both set.
        start.RefreshCommandBar();
        NavigationBarButton button = new NavigationBarButton { Id = 100, Name = "Start", PageCom = start };
        console.NavigationBarButtons = new NavigationBarButtons { button };
        console.SelectNavigationBarButton(button);
    }

    private ActionMenuHost CommandBar
    {
        get { return Ui.Field<ActionMenuHost>(start.Page, "objCommandBarMain"); }
    }

    private static ActionBarButtonEventArgs Shown(ActionMenuHost bar, int id)
    {
        // ButtonAt(0, 0) is called with its result dropped, as in Ui.Click, before the buttons are
        // read. A button of width 0 counts as not shown, which gives null.
        bar.ButtonAt(0, 0);
        foreach (ActionBarButtonEventArgs button in bar.ShownButtons)
        {
            if ((int)button.Tag == id && button.Width > 0)
                return button;
        }
        return null;
    }

    [Fact]
    public void CommandClickReachesTheHostWithItsId()
    {
        Ui.Click(CommandBar, Shown(CommandBar, 1));

        Assert.Equal(new[] { 1 }, clicks);
    }

    [Fact]
    public void SubCommandsOpenInPlaceAndBackShowsTheMainCommands()
    {
        ActionMenuHost bar = CommandBar;
        // Command 6 is in group 2, which opens from Reports, so it is not shown at first.
        Assert.Null(Shown(bar, 6));

        // Opening Reports (3) swaps the main commands for its sub-commands and group 2 and shows
        // the back arrow. Clicking sub-command 4 reports 4 and brings back the main commands.
        Ui.Click(bar, Shown(bar, 3));
        Assert.True(bar.BackArrowVisible);
        Assert.Null(Shown(bar, 1));
        Assert.NotNull(Shown(bar, 6));
        Ui.Click(bar, Shown(bar, 4));
        Assert.False(bar.BackArrowVisible);
        Assert.NotNull(Shown(bar, 1));

        Ui.Click(bar, Shown(bar, 3));
        // The back button closes the sub-level without reporting a click, so clicks holds only 4.
        Ui.Click(bar, Ui.Field<ActionBarButtonEventArgs>(bar, "backButton"));
        Assert.False(bar.BackArrowVisible);
        Assert.NotNull(Shown(bar, 1));
        Assert.Null(Shown(bar, 6));
        Assert.Equal(new[] { 4 }, clicks);
        Assert.Contains(bar.Buttons, button => (int)button.Tag == 6 && button.HasSubActions);
    }

    [Fact]
    public void AccentColourSetsTheCaptionColourAndTheConsoleHearsIt()
    {
        Color before = console.Settings.CaptionBarBkColor;
        ActionBar toolBar = Ui.Field<ActionBar>(start.Page, "objCaptionBar");
        ActionBarButtonEventArgs accent = null;
        foreach (ActionBarButtonEventArgs button in toolBar.Buttons)
        {
            // Only a button whose colour differs from the current caption colour is picked, so the
            // change can be seen; the last such button wins.
            if (button.Command == "SelectAccentColor" && (Color)button.AccentColor != before)
                accent = button;
        }
        bool heard = false;
        ((StartPage)start.Page).ColorChanged += (sender, e) => heard = true;
        try
        {
            Ui.Click(toolBar, accent);

            Assert.Equal((Color)accent.AccentColor, console.Settings.CaptionBarBkColor);
            Assert.True(heard);
            Assert.Contains(Ui.Field<System.EventHandler>(start.Page, "ColorChanged").GetInvocationList(), handler => handler.Target == console);
        }
        finally
        {
            // The caption colour is restored even when an assertion fails.
            console.Settings.CaptionBarBkColor = before;
        }
    }
}
