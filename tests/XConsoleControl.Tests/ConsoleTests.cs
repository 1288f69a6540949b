using System.Windows.Forms;
using XConsoleControl;
using Xunit;

public class ConsoleTests
{
    /// <summary>
    /// A page with the handler a button names, and the fallback for buttons that name none.
    /// </summary>
    private class HandlerPage : UserControl
    {
        public object Named;
        public object Fallback;

        private void ActionClose(object sender) { Named = sender; }

        private void CaptionBarClickButton(object sender, object button) { Fallback = button; }
    }

    [Fact]
    public void ClickReachesTheParentHandlerNamedByTheButton()
    {
        HandlerPage page = new HandlerPage { Width = 400, Height = 100 };
        ActionMenuHost bar = new ActionMenuHost { Width = 400, Height = 30 };
        page.Controls.Add(bar);
        ActionBarButtonEventArgs close = new ActionBarButtonEventArgs { Text = "Close", Command = "ActionClose" };
        ActionBarButtonEventArgs plain = new ActionBarButtonEventArgs { Text = "Plain", Tag = 7 };
        bar.Buttons.Add(close);
        bar.Buttons.Add(plain);

        Ui.Click(bar, close);
        Ui.Click(bar, plain);

        Assert.Same(close, page.Named);
        Assert.Same(plain, page.Fallback);
    }
}
