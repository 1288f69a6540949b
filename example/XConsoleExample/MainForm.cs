/*
 * Hosts one XConsole that fills the form, and builds its navigation buttons by handing a single
 * collection to each page setup in turn. The setups also subscribe to console events and write to
 * its Strings, so they run after the console exists and before the collection is assigned. The
 * first button is then selected. Print writes what the handlers receive to standard output.
 */
using System;
using System.Windows.Forms;
using XConsoleControl;

namespace XConsoleExample
{
    /// <summary>
    /// The host's form. Each page of the example is added by its own part of this class.
    /// </summary>
    internal partial class MainForm : Form
    {
        /// <summary>
        /// There is a single console, shared by every partial part of the form.
        /// </summary>
        private readonly XConsole console;

        public MainForm()
        {
            Text = "XConsole example host";
            Width = 1000;
            Height = 700;
            console = new XConsole();
            console.Dock = DockStyle.Fill;
            // Closing the form ends the message loop that Application.Run started for it.
            console.QuitClick += delegate { Print("QuitClick"); Close(); };
            console.Settings.NavigationBarBkColor = System.Drawing.Color.Gainsboro;
            console.Strings.SearchFor = "Search";
            console.Strings.ActionRefresh = "Refresh";
            Controls.Add(console);

            NavigationBarButtons buttons = new NavigationBarButtons();
            // The order of these calls is the order of the buttons, so Start comes first and is
            // the button selected below.
            AddStartPage(buttons);
            AddNavigationList(buttons);
            AddAccountPage(buttons);
            AddCalendarPage(buttons);
            AddPicturePage(buttons);
            AddPrintPreviewPage(buttons);
            AddQuestionnairePage(buttons);
            // The collection is assigned only after every setup has added its buttons.
            console.NavigationBarButtons = buttons;
            // This guards against an empty collection, where buttons[0] would not exist.
            if (buttons.Count > 0)
                console.SelectNavigationBarButton(buttons[0]);
        }

        partial void AddStartPage(NavigationBarButtons buttons);
        partial void AddNavigationList(NavigationBarButtons buttons);
        partial void AddAccountPage(NavigationBarButtons buttons);
        partial void AddAccountData(AccountPageCom page);
        partial void AddCalendarPage(NavigationBarButtons buttons);
        partial void AddPicturePage(NavigationBarButtons buttons);
        partial void AddPrintPreviewPage(NavigationBarButtons buttons);
        partial void AddQuestionnairePage(NavigationBarButtons buttons);

        /// <summary>
        /// What the host received, as the example prints it.
        /// </summary>
        internal static void Print(string text)
        {
            Console.WriteLine(text);
        }
    }
}
