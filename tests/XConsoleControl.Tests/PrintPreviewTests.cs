/*
 * Tests the print preview page that PrintCalendar fills with pages for two calendars over a run of
 * days from the fixed Monday. Each test calls PrintCalendar in preview mode with a day count, a
 * format, an end time and a row length in minutes. It then reads the page images, the
 * PagedPrintDocument and the preview control from private fields to check page counts, page
 * contents, paging limits and the copy made for printing. One test hosts the page in an XConsole
 * to check that previewing switches to the print button and that the layout bar switches back.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XConsoleControl;
using Xunit;

/// <summary>
/// PrintCalendar finds its console through the one Settings (the XConsole made last); the tests
/// run one at a time (Ui.cs).
/// </summary>
public class PrintPreviewTests
{
    private static readonly DateTime Monday = new DateTime(2025, 6, 2);

    /// <summary>
    /// No printer, as on a machine without one, even where CUPS has one: the page then draws its
    /// pages itself (a printer's preview is Mono's PrintPreviewControl). Set before printing starts.
    /// </summary>
    static PrintPreviewTests()
    {
        Environment.SetEnvironmentVariable("CUPS_SERVER", "/nonexistent/cups.sock");
    }

    private static Calendars TwoCalendars()
    {
        Calendars calendars = new Calendars();
        // The appointments below use these same ResourceCode and ResourceType pairs.
        calendars.Add(new Calendar { Name = "Rossi", ResourceCode = "R", ResourceType = "DOC" });
        calendars.Add(new Calendar { Name = "Bianchi", ResourceCode = "B", ResourceType = "DOC" });
        return calendars;
    }

    private static void Preview(PrintPreviewPageCom printPreview, Appointments appointments, int days, int format, string timeTo, int timeScale)
    {
        // The range runs from Monday to Monday plus days minus 1, so 7 days cover one full week
        // inclusive; rows always start at 08:00.
        printPreview.PrintCalendar(TwoCalendars(), appointments, new NavigationListItems(), Monday, Monday.AddDays(days - 1), "08:00", timeTo, timeScale, format: format, preview: true);
    }

    private static byte[] Png(Image image)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            image.Save(stream, ImageFormat.Png);
            return stream.ToArray();
        }
    }

    [Fact]
    public void AWeekPreviewedShowsADayAPageWithEachAppointmentOnItsDay()
    {
        PrintPreviewPageCom printPreview = new PrintPreviewPageCom { EnableClose = true };
        XConsole console = new XConsole();
        NavigationBarButton home = new NavigationBarButton { Id = 1, Page = new BasePage() };
        NavigationBarButton print = new NavigationBarButton { Id = 500, PageCom = printPreview };
        console.NavigationBarButtons = new NavigationBarButtons { home, print };
        console.SelectNavigationBarButton(home);
        Appointments appointments = new Appointments();
        for (int day = 0; day < 5; day++)
        {
            appointments.Add(new Appointment { Subject = "Visit", StartDate = Monday.AddDays(day), StartTime = "09:00", EndTime = "10:00", ResourceCode = "R", ResourceType = "DOC" });
            appointments.Add(new Appointment { Subject = "Visit", StartDate = Monday.AddDays(day), StartTime = "09:30", EndTime = "11:00", ResourceCode = "B", ResourceType = "DOC" });
        }
        Appointment dentist = new Appointment { Subject = "Dentist", StartDate = Monday.AddDays(2), StartTime = "14:00", EndTime = "15:00", ResourceCode = "B", ResourceType = "DOC" };
        appointments.Add(dentist);

        Preview(printPreview, appointments, 7, 0, "18:00", 30);
        // The first preview's pages are kept as PNG bytes. After the Dentist subject is cleared
        // and the page is previewed again, only day index 2, which holds that appointment, may
        // differ.
        byte[][] pages = Array.ConvertAll(Ui.Field<Image[]>(printPreview.Page, "pageImages"), Png);
        dentist.Subject = "";
        Preview(printPreview, appointments, 7, 0, "18:00", 30);
        Image[] withoutSubject = Ui.Field<Image[]>(printPreview.Page, "pageImages");

        // Previewing from the home page makes the print button the current one.
        Assert.Same(print, console.CurrentNavigationBarButton);
        Assert.Equal(7, pages.Length);
        for (int day = 0; day < 7; day++)
            Assert.Equal(day == 2, !pages[day].SequenceEqual(Png(withoutSubject[day])));

        ActionBar layout = Ui.Field<ActionBar>(printPreview.Page, "print_preview_page_layout_action");
        // Pressing the second layout button returns the console to the home button.
        Ui.Click(layout, layout.Buttons[1]);
        Assert.Same(home, console.CurrentNavigationBarButton);
    }

    [Fact]
    public void PagesFollowTheDaysTheFormatAndTheRowsThatFit()
    {
        PrintPreviewPageCom printPreview = new PrintPreviewPageCom();
        PrintPreviewPage page = (PrintPreviewPage)printPreview.Page;

        // Format 0 gives one page per day, so 10 days give 10 pages. Format 1 gives a page per
        // week, so 10 days from a Monday span 2 weeks and give 2 pages.
        Preview(printPreview, new Appointments(), 10, 0, "12:00", 60);
        Assert.Equal(10, ((PagedPrintDocument)page.Document).PageCount);

        Preview(printPreview, new Appointments(), 10, 1, "12:00", 60);
        Assert.Equal(2, ((PagedPrintDocument)page.Document).PageCount);

        // Five-minute rows to midnight do not fit on one page: each week takes the same few pages.
        Preview(printPreview, new Appointments(), 10, 1, "24:00", 5);
        // With 5-minute rows from 08:00 to 24:00, each of the 2 weeks takes the same number of
        // pages, so the total is even and above 2.
        int pages = ((PagedPrintDocument)page.Document).PageCount;
        Assert.True(pages > 2 && pages % 2 == 0, pages.ToString());
    }

    [Fact]
    public void NextAndPreviousStopAtTheEnds()
    {
        PrintPreviewPageCom printPreview = new PrintPreviewPageCom();
        printPreview.Page.Size = new Size(800, 600);
        Preview(printPreview, new Appointments(), 3, 0, "12:00", 60);
        ActionBar bar = Ui.Field<ActionBar>(printPreview.Page, "print_preview_page_tool_bar");
        PrintPreviewControl preview = Ui.Field<PrintPreviewControl>(printPreview.Page, "printPreview");

        // With 3 pages, four Next clicks stop at the last page, StartPage 2, and four Previous
        // clicks stop at 0.
        for (int i = 0; i < 4; i++)
            Ui.Click(bar, bar.Buttons[1]);
        Assert.Equal(2, preview.StartPage);
        for (int i = 0; i < 4; i++)
            Ui.Click(bar, bar.Buttons[0]);
        Assert.Equal(0, preview.StartPage);
    }

    [Fact]
    public void ThePrintedCopyHasItsOwnSettingsAndTheSamePages()
    {
        PrintPreviewPageCom printPreview = new PrintPreviewPageCom();
        Preview(printPreview, new Appointments(), 3, 0, "12:00", 60);
        PagedPrintDocument document = (PagedPrintDocument)((PrintPreviewPage)printPreview.Page).Document;

        PagedPrintDocument copy = (PagedPrintDocument)document.ClonePrintDocument();
        // The change of Copies on the copy is checked against the original, which stays at 1; the
        // copy still draws the 3 day pages.
        copy.PrinterSettings.Copies = 3;

        Assert.Equal(1, document.PrinterSettings.Copies);
        Assert.Equal(3, copy.DrawPages().Length);
    }
}
