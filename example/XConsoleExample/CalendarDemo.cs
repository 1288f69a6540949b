/*
 * Fills a calendar page with two calendars and a week of sample appointments kept in
 * calendarStore, a list the host owns. The populate handler answers each request by filtering that
 * list by resource code and date range. The new and delete handlers change the list and then call
 * RefreshCalendar(false). Tool bar buttons 301 to 304 are made in a fixed order, and the click
 * handler relies on that order to pick which page method to run.
 */
using System;
using System.Collections.Generic;
using XConsoleControl;

namespace XConsoleExample
{
    internal partial class MainForm
    {
        /// <summary>
        /// The host's appointment book: a week of appointments of two calendars.
        /// </summary>
        private readonly List<Appointment> calendarStore = new List<Appointment>();

        partial void AddCalendarPage(NavigationBarButtons buttons)
        {
            CalendarPageCom page = new CalendarPageCom { EnableClose = true, MultiSchedule = true, StartTime = "07:00" };
            // Only the first calendar starts selected. ResourceCode links each calendar to its
            // appointments in the store.
            page.Calendars = new Calendars { NewCalendar("Dr. Rossi", "R01", true), NewCalendar("Dr. Bianchi", "R02", false) };
            string[] subjects = { "Check-up", "Visit", "Follow-up", "Consultation" };
            // This covers five days from the page's FirstDate, with three appointments per
            // calendar per day, so the store starts with 30.
            for (int day = 0; day < 5; day++)
            {
                foreach (Calendar calendar in page.Calendars)
                {
                    // The start hour cycles 9, 10, 11 for R01 and 8, 9 for R02. On day 2, R01
                    // starts at 11:00 and R02 at 8:00.
                    int hour = calendar.ResourceCode == "R01" ? 9 + day % 3 : 8 + day % 2;
                    // An hour-long appointment and a half-hour call start at the same hour, so the
                    // first two of each day overlap. Subjects cycle through the four with day % 4.
                    AddAppointment(calendar, page.FirstDate.AddDays(day), hour + ":00", hour + 1 + ":00", subjects[day % 4], 0xFFE0C0);
                    AddAppointment(calendar, page.FirstDate.AddDays(day), hour + ":00", hour + ":30", "Call", 0xC0E0FF);
                    // The afternoon subject is one step ahead of the morning one, so day 3 gives
                    // Consultation in the morning and Check-up in the afternoon.
                    AddAppointment(calendar, page.FirstDate.AddDays(day), "14:00", "15:30", subjects[(day + 1) % 4], 0xE0C0FF);
                }
            }
            page.CalendarPopulate += (items, calendar, dateFrom, dateTo) =>
            {
                // Both date bounds are inclusive, and only StartDate is compared, so an
                // appointment shows on the day it begins.
                calendarStore.FindAll(a => a.ResourceCode == calendar.ResourceCode && a.StartDate >= dateFrom && a.StartDate <= dateTo).ForEach(items.Add);
                Print("CalendarPopulate " + calendar.Name + " " + dateFrom.ToShortDateString() + "-" + dateTo.ToShortDateString() + ": " + items.Count);
            };
            page.CalendarDateRangeChanged += () => Print("CalendarDateRangeChanged " + page.FirstDate.ToShortDateString() + "-" + page.LastDate.ToShortDateString());
            page.AppointmentNew += (date, timeFrom, timeTo, resCode, resType) =>
            {
                Print("AppointmentNew " + date.ToShortDateString() + " " + timeFrom + "-" + timeTo + " " + resCode + " " + resType);
                // The new appointment takes the slot and resource handed in, and the page is then
                // refreshed with false.
                calendarStore.Add(new Appointment { Subject = "New", StartDate = date, StartTime = timeFrom, EndTime = timeTo, ResourceCode = resCode, ResourceType = resType });
                page.RefreshCalendar(false);
            };
            page.AppointmentEdit += item => Print("AppointmentEdit " + Describe(item));
            page.AppointmentDelete += item =>
            {
                Print("AppointmentDelete " + Describe(item));
                // List.Remove finds the item by Equals and does nothing if it is not in the store.
                calendarStore.Remove(item);
                page.RefreshCalendar(false);
            };
            page.AppointmentDrag += item => Print("AppointmentDrag " + Describe(item));
            page.AppointmentTipActivate += item =>
            {
                Print("AppointmentTipActivate " + Describe(item));
                // The tooltip of the item handed in is set to the same description that was
                // printed.
                item.ToolTipText = Describe(item);
            };
            page.CalendarToolBarPopulate += () =>
            {
                Print("CalendarToolBarPopulate");
                // Actions get a new set each time. Each id is 301 plus the count before the add,
                // giving New 301, Edit 302, Delete 303 and Now 304.
                page.Actions = new ActionBarButtons();
                foreach (string text in new[] { "New", "Edit", "Delete", "Now" })
                    page.Actions.Add(new ActionBarButton { Id = 301 + page.Actions.Count, Text = text, Visible = true, Enabled = true });
            };
            page.CalendarToolBarButtonClick += actionId =>
            {
                Print("CalendarToolBarButtonClick " + actionId);
                // actionId - 301 indexes this array, so the order of these methods must match the
                // order of the texts above.
                new Action[] { page.NewAppointment, page.EditAppointment, page.DeleteAppointment, page.SelectCurrentTime }[actionId - 301]();
            };
            // The first refresh, with true, runs once the store is filled and before the page is
            // placed under button 300.
            page.RefreshCalendar(true);
            buttons.Add(new NavigationBarButton { Id = 300, Name = "Calendar", PageCom = page });
        }

        /// <summary>
        /// Works Monday to Friday, 8:00 to 12:30 and 14:00 to 18:00.
        /// </summary>
        private static Calendar NewCalendar(string name, string resourceCode, bool selected)
        {
            Worktimes worktimes = new Worktimes();
            for (int day = 1; day <= 5; day++)
            {
                worktimes.Add(new Worktime { Day = day, TimeFrom = "08:00", TimeTo = "12:30" });
                worktimes.Add(new Worktime { Day = day, TimeFrom = "14:00", TimeTo = "18:00" });
            }
            // The single workweek is valid from one year before today to one year after, and it
            // holds the ten spans built above.
            Workweek workweek = new Workweek { ValidFrom = DateTime.Today.AddYears(-1), ValidTo = DateTime.Today.AddYears(1), Worktimes = worktimes };
            return new Calendar { Name = name, ResourceCode = resourceCode, ResourceType = "DOC", Selected = selected, Workweeks = new Workweeks { workweek } };
        }

        private void AddAppointment(Calendar calendar, DateTime date, string from, string to, string subject, int color)
        {
            // Each appointment takes the calendar's code and resource type, which are the fields
            // the populate filter matches on. The room name is built from the same code, and the
            // color is kept as an int RGB.
            calendarStore.Add(new Appointment { Subject = subject, Location = "Room " + calendar.ResourceCode, FirstName = "Anna", LastName = "Verdi", StartDate = date,
                StartTime = from, EndTime = to, ResourceCode = calendar.ResourceCode, ResourceType = calendar.ResourceType, BkColorRGB = color });
        }

        private static string Describe(Appointment item)
        {
            // This one line is used both for printing and for tooltip text.
            return item.Subject + " " + item.ResourceCode + " " + item.StartDate.ToShortDateString() + " " + item.StartTime + "-" + item.EndTime;
        }
    }
}
