/*
 * Builds a two-calendar week of appointments and a three-item to-do list in memory, then passes
 * them once, at setup, to the page's PrintCalendar in preview mode. The resource codes R1 and B1
 * tie each appointment to its calendar. No event supplies data to this page.
 */
using System;
using System.Drawing;
using XConsoleControl;

namespace XConsoleExample
{
    internal partial class MainForm
    {
        /// <summary>
        /// A print preview of this week's appointments of two calendars, a day a page, with the
        /// to-do list beside them.
        /// </summary>
        partial void AddPrintPreviewPage(NavigationBarButtons buttons)
        {
            PrintPreviewPageCom printPreview = new PrintPreviewPageCom();
            printPreview.EnableClose = true;
            buttons.Add(new NavigationBarButton { Id = 500, Name = "Print preview", PageCom = printPreview });

            Calendars calendars = new Calendars();
            calendars.Add(new Calendar { Name = "Dr. Rossi", ResourceCode = "R1", ResourceType = "DOC", BkColor = Color.LightSteelBlue });
            calendars.Add(new Calendar { Name = "Dr. Bianchi", ResourceCode = "B1", ResourceType = "DOC", BkColor = Color.Khaki });
            // This steps back to Monday. DayOfWeek counts Sunday as 0, so (d + 6) % 7 gives 0 for
            // Monday and 6 for Sunday, and a Wednesday (3) steps back 2 days.
            DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            string[] subjects = { "Check-up", "Blood test", "Dentist", "Follow-up", "X-ray" };
            Appointments appointments = new Appointments();
            for (int day = 0; day < 5; day++)
            {
                // Each day, R1 gets two overlapping morning appointments, 09:00 to 10:00 and 09:30
                // to 11:00.
                appointments.Add(new Appointment { Subject = subjects[day], StartDate = monday.AddDays(day), StartTime = "09:00", EndTime = "10:00", ResourceCode = "R1", ResourceType = "DOC", BkColor = Color.LightGreen });
                appointments.Add(new Appointment { Subject = "Visit " + (day + 1), StartDate = monday.AddDays(day), StartTime = "09:30", EndTime = "11:00", ResourceCode = "R1", ResourceType = "DOC", BkColor = Color.LightPink });
                // B1's subject runs the list backwards, and its start cycles through 13, 14 and
                // 15, so day 4 runs from 14:00 to 15:30.
                appointments.Add(new Appointment { Subject = subjects[4 - day], StartDate = monday.AddDays(day), StartTime = (13 + day % 3) + ":00", EndTime = (14 + day % 3) + ":30", ResourceCode = "B1", ResourceType = "DOC", BkColor = Color.LightSalmon });
            }
            NavigationListItems todo = new NavigationListItems();
            todo.Add(new NavigationListItem { Title = "Call the laboratory", Subtitle = "results of Monday" });
            todo.Add(new NavigationListItem { Title = "Order gloves", Checked = true });
            todo.Add(new NavigationListItem { Title = "Send the invoices" });

            // The range is Monday to Sunday between 08:00 and 18:00, with the to-do list and
            // colors drawn.
            printPreview.PrintCalendar(calendars, appointments, todo, monday, monday.AddDays(6), "08:00", "18:00", 30,
                format: 0, orientation: 0, preview: true, drawTodo: true, drawColors: true,
                footerText: "XConsole example", footerNote: "Printed " + DateTime.Today.ToShortDateString());
            // The printed count is 15: three appointments for each of five days.
            Print("PrintCalendar: preview of the week of " + monday.ToShortDateString() + ", " + appointments.Count + " appointments");
        }
    }
}
