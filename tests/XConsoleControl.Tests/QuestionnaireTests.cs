/*
 * Tests the questionnaire page as a host drives it. Host wires a QuestionnairePageCom with two
 * tabs and answers each QuestionTabSelect by replacing Questions. It also records the select,
 * switch and end-edit events as strings in the shared heard list, whose order the tests check. The
 * grid and tab bar are read from private fields, values are typed through the grid's editing
 * control, and clicks go through Ui, so each test sees what the host hears after user actions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XConsoleControl;
using Xunit;

public class QuestionnaireTests
{
    /// <summary>
    /// A host as the example is: two tabs, each tab's questions given on QuestionTabSelect, the
    /// page shown in an XConsole on a form that is not shown, so a menu opens none.
    /// </summary>
    private static QuestionnairePageCom Host(List<string> heard, int width = 800)
    {
        QuestionnairePageCom com = new QuestionnairePageCom();
        com.QuestionTabs.Add(new QuestionTab { Id = "health", Text = "Health" });
        com.QuestionTabs.Add(new QuestionTab { Id = "habits", Text = "Habits" });
        // Each selection builds new questions whose ids are the tab id plus 1 or 2, such as
        // health1 and health2, with Age set to 40.
        com.QuestionTabSelect += tabId =>
        {
            heard.Add("select " + tabId);
            com.Questions = new Questions {
                new Question { Id = tabId + "1", Title = "Age", ValueType = "Integer", Value = 40 },
                new Question { Id = tabId + "2", Title = "Notes" } };
        };
        com.QuestionSwitch += question => heard.Add("switch " + question.Id + " " + question.Value);
        com.QuestionEndEdit += question => heard.Add("edit " + question.Id + " " + question.Value);
        XConsole console = new XConsole { Width = width, Height = 400 };
        new Form().Controls.Add(console);
        NavigationBarButton button = new NavigationBarButton { Id = 600, Name = "Questionnaire", PageCom = com };
        console.NavigationBarButtons.Add(button);
        // Selecting the button already raises the first QuestionTabSelect, so heard starts with
        // select health.
        console.SelectNavigationBarButton(button);
        return com;
    }

    private static CellHighlightGridView Grid(QuestionnairePageCom com)
    {
        return Ui.Field<CellHighlightGridView>(com.Page, "infoView");
    }

    private static ActionMenuHost Bar(QuestionnairePageCom com)
    {
        return Ui.Field<ActionMenuHost>(com.Page, "queNavigationCaptionBar_ActionBar");
    }

    /// <summary>
    /// Types the text into the value of a question's row, as the user does.
    /// </summary>
    private static void Edit(CellHighlightGridView grid, int row, string text)
    {
        ((DataGridView)grid).CurrentCell = grid[1, row];
        // With the value column of the row current, BeginEdit(true) opens the editor with its text
        // selected, and the text is replaced and then committed by EndEdit.
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        grid.EndEdit();
    }

    [Fact]
    public void EditedValueReachesTheHostInTheQuestion()
    {
        List<string> heard = new List<string>();
        QuestionnairePageCom com = Host(heard);
        CellHighlightGridView grid = Grid(com);

        // Committing 41 raises the end-edit event first; moving to row 1 then raises the switch
        // for the question left, which also carries 41.
        Edit(grid, 0, "41");
        ((DataGridView)grid).CurrentCell = grid[1, 1];

        Assert.Equal(new[] { "select health", "edit health1 41", "switch health1 41" }, heard);
        Assert.Equal(41, com.Questions[0].Value);
    }

    [Fact]
    public void TabSelectionShowsThatTabsQuestions()
    {
        List<string> heard = new List<string>();
        QuestionnairePageCom com = Host(heard);
        ActionMenuHost bar = Bar(com);
        ActionBarButtonEventArgs health = bar.Buttons[0], habits = bar.Buttons[1];
        Assert.Equal("health", com.CurrentQuestionTabId);
        Assert.True(health.Selected);

        Ui.Click(bar, habits);

        Assert.Equal("habits", com.CurrentQuestionTabId);
        Assert.Equal("select habits", heard[heard.Count - 1]);
        Assert.True(habits.Selected);
        Assert.False(health.Selected);
        // After the click, the grid's first row carries the first question the handler has just
        // built.
        Assert.Same(com.Questions[0], Grid(com).Rows[0].Tag);

        // Selecting from code behaves like the click: the current id, the selected button and the
        // grid rows all follow.
        com.SelectQuestionTab("health");

        Assert.Equal("health", com.CurrentQuestionTabId);
        Assert.True(health.Selected);
        Assert.Same(com.Questions[0], Grid(com).Rows[0].Tag);
    }

    [Fact]
    public void TabsThatDoNotFitOpenAsAMenu()
    {
        List<string> heard = new List<string>();
        // At 150 wide the tabs do not fit, so the ShowMenuTabs button shows and the second tab
        // button is hidden.
        QuestionnairePageCom com = Host(heard, 150);
        ActionMenuHost bar = Bar(com);
        ActionBarButtonEventArgs menuButton = null;
        foreach (ActionBarButtonEventArgs button in bar.Buttons)
            if (button.Command == "ShowMenuTabs") menuButton = button;
        Assert.True(menuButton.Visible);
        Assert.False(bar.Buttons[1].Visible);

        Ui.Click(bar, menuButton);
        // The menu lists both tabs with the current one checked, and clicking the second selects
        // it as a tab click would.
        Assert.Equal(2, bar.Menu.MenuItems.Count);
        Assert.True(bar.Menu.MenuItems[0].Checked);
        bar.Menu.MenuItems[1].PerformClick();

        Assert.Equal("habits", com.CurrentQuestionTabId);
        Assert.Equal("select habits", heard[heard.Count - 1]);
    }

    [Fact]
    public void FullScreenAndEnableCloseSetOnTheShownPageRebuildItsBar()
    {
        List<string> heard = new List<string>();
        QuestionnairePageCom com = Host(heard);
        // The populate handler supplies Actions whenever the bar is built; setting EnableClose
        // rebuilds the bar, adding Print and ActionClose.
        com.QuestionnaireToolBarPopulate += () => com.Actions = new ActionBarButtons { new ActionBarButton { Id = 1, Text = "Print", Visible = true, Enabled = true } };
        com.EnableClose = true;
        ActionMenuHost bar = Bar(com);
        Assert.Contains(bar.Buttons, button => button.Text == "Print");
        Assert.Contains(bar.Buttons, button => button.Command == "ActionClose");

        com.FullScreen = true;

        Assert.DoesNotContain(bar.Buttons, button => button.Text == "Print");
    }

    [Fact]
    public void ResetValueShowsNoValueAndAnEmptiedValueResets()
    {
        List<string> heard = new List<string>();
        QuestionnairePageCom com = Host(heard);
        CellHighlightGridView grid = Grid(com);
        Assert.Equal("40", grid[1, 0].FormattedValue);

        // The grid is repainted after each direct change to a value before the cell is read.
        com.Questions[0].ResetValue();
        com.RepaintQuestions();
        Assert.Equal("", grid[1, 0].FormattedValue);

        com.Questions[0].SetValue(12);
        com.RepaintQuestions();
        Assert.Equal("12", grid[1, 0].FormattedValue);

        // An empty commit sets the value to null, so the end-edit string ends in a blank where the
        // value was.
        Edit(grid, 0, "");
        Assert.Null(com.Questions[0].Value);
        Assert.Equal("edit health1 ", heard[heard.Count - 1]);
    }

    [Fact]
    public void EachValueTypeIsShownAndEditedAsItsType()
    {
        List<string> heard = new List<string>();
        QuestionnairePageCom com = Host(heard);
        DateTime date = new DateTime(2026, 5, 17, 9, 30, 0);
        com.Questions = new Questions {
            new Question { Title = "Text", Value = "yes" },
            new Question { Title = "Integer", ValueType = "Integer", Value = (short)3 },
            new Question { Title = "Double", ValueType = "double", Value = 2.5 },
            new Question { Title = "Date", ValueType = "Date", Value = date },
            new Question { Id = "agreed", Title = "Boolean", ValueType = "Boolean", Value = false } };
        com.RepaintQuestions();
        CellHighlightGridView grid = Grid(com);
        // The short 3 shows as 3, the double and the date use the current culture's formats, and
        // the Boolean cell's formatted value stays the bool false.
        Assert.Equal(new object[] { "yes", "3", (2.5).ToString(), date.ToShortDateString(), false },
            new object[] { grid[1, 0].FormattedValue, grid[1, 1].FormattedValue, grid[1, 2].FormattedValue, grid[1, 3].FormattedValue, grid[1, 4].FormattedValue });

        Edit(grid, 0, "no");
        Edit(grid, 1, "7");
        Edit(grid, 2, (0.25).ToString());
        Edit(grid, 3, date.AddDays(1).ToShortDateString());
        // The Boolean cell is toggled by a click at its centre: mouse down and up through Ui, then
        // OnMouseClick called directly with the same point.
        System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(1, 4, false);
        MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
        Ui.Click(grid, click.X, click.Y);
        Ui.Call(grid, "OnMouseClick", click);

        // Edits take the question's type: 7 becomes an int although a short was held, the date
        // keeps only its day, and the click flips false to true.
        Assert.Equal(new object[] { "no", 7, 0.25, date.Date.AddDays(1), true },
            new object[] { com.Questions[0].Value, com.Questions[1].Value, com.Questions[2].Value, com.Questions[3].Value, com.Questions[4].Value });
        Assert.Equal("edit agreed True", heard[heard.Count - 1]);

        // Text that does not parse leaves the value at 7, and the cell shows 7 again.
        Edit(grid, 1, "seven");
        Assert.Equal(7, com.Questions[1].Value);
        Assert.Equal("7", grid[1, 1].FormattedValue);
    }
}
