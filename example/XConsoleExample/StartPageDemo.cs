/*
 * Builds the start page under button 100: a title and a two-part subtitle, colors, one Refresh
 * action, two command groups and seven commands. A command joins a group through GroupId, or, for
 * the two sub-commands, a parent command through ParentId. A command click only prints its id.
 */
using System.Drawing;
using XConsoleControl;

namespace XConsoleExample
{
    internal partial class MainForm
    {
        /// <summary>
        /// The start page: a title, two groups of commands, one command with sub-commands.
        /// </summary>
        partial void AddStartPage(NavigationBarButtons buttons)
        {
            StartPageCom start = new StartPageCom();
            start.Title = "Good morning";
            HeaderBarItems subtitle = new HeaderBarItems();
            subtitle.Add(new HeaderBarItem { Text = "Choose a task", Bold = true });
            subtitle.Add(new HeaderBarItem { Text = "3 appointments today" });
            start.Subtitle = subtitle;
            start.EnableClose = true;
            // TipClose is set on the console's shared Strings, not on this page.
            console.Strings.TipClose = "Close";
            start.ColumnWidth = 260;
            start.ListStyle = true;
            // The colors are given as Win32 RGB integers, which is why ToWin32 converts each one.
            start.BkColorRGB = ColorTranslator.ToWin32(Color.WhiteSmoke);
            start.GradientColorRGB = ColorTranslator.ToWin32(Color.LightSteelBlue);
            start.AlphaGradient = 160;
            start.SelectColorRGB = ColorTranslator.ToWin32(Color.LightBlue);

            ActionBarButtons actions = new ActionBarButtons();
            actions.Add(new ActionBarButton { Id = 150, Text = "Refresh", Visible = true, Enabled = true });
            start.Actions = actions;

            ButtonGroups groups = new ButtonGroups();
            groups.Add(new ButtonGroup { Id = 1, Text = "Customers" });
            // NewColumn puts Agenda in a second column, beside Customers.
            groups.Add(new ButtonGroup { Id = 2, Text = "Agenda", NewColumn = true });
            start.Groups = groups;

            CommandBarButtons commands = new CommandBarButtons();
            commands.Add(new CommandBarButton { Id = 101, GroupId = 1, Text = "New customer" });
            commands.Add(new CommandBarButton { Id = 102, GroupId = 1, Text = "Find customer" });
            commands.Add(new CommandBarButton { Id = 103, GroupId = 1, Text = "Reports" });
            // Ids 104 and 105 have no group. ParentId 103 places them under Reports.
            commands.Add(new CommandBarButton { Id = 104, ParentId = 103, Text = "Sales report" });
            commands.Add(new CommandBarButton { Id = 105, ParentId = 103, Text = "Visits report" });
            // Today has its own background color and a minimum height of 40.
            commands.Add(new CommandBarButton { Id = 106, GroupId = 2, Text = "Today", BkColor = Color.LightYellow, MinimumHeight = 40 });
            commands.Add(new CommandBarButton { Id = 107, GroupId = 2, Text = "This week" });
            start.Commands = commands;

            start.CommandBarButtonClick += commandId => Print("StartPage.CommandBarButtonClick " + commandId);
            buttons.Add(new NavigationBarButton { Id = 100, Name = "Start", PageCom = start });
        }
    }
}
