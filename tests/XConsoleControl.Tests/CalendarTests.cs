/*
 * Checks a calendar page: which range of dates it asks the host to fill, where each appointment
 * lands in the grid, how overlapping appointments share a column, and what dragging and
 * double-clicking do. Every page starts from the same week, with 30-minute rows from 08:00, so a
 * row index is the minutes after 08:00 divided by 30; with one calendar, a column is the number of
 * days after Monday. Protected mouse handlers are called by reflection, with the pointer placed at
 * the centre of a cell, so hits do not depend on pixel sizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XConsoleControl;
using Xunit;

public class CalendarTests
{
    private static readonly DateTime Monday = new DateTime(2024, 5, 13);

    /// <summary>
    /// A sized page of the week of Monday, from 08:00 in steps of 30 minutes.
    /// </summary>
    private static CalendarPageCom NewPage(params Calendar[] calendars)
    {
        CalendarPageCom objCom = new CalendarPageCom { StartTime = "08:00", TimeScale = 30, CurrentDate = Monday.AddDays(2) };
        // A fixed size gives the view cells with real bounds, which CellBounds and the hit tests
        // rely on.
        objCom.Page.Size = new Size(1000, 700);
        objCom.Calendars = new Calendars();
        Array.ForEach(calendars, objCom.Calendars.Add);
        return objCom;
    }

    private static Appointment NewAppointment(int day, string from, string to) => new Appointment { StartDate = Monday.AddDays(day), StartTime = from, EndTime = to };

    private static AppointmentView View(CalendarPageCom page) => Ui.Field<AppointmentView>(page.Page, "objView");

    private static MouseEventArgs Mouse(AppointmentView view, int column, int row, int clicks = 1)
    {
        Rectangle objCell = view.CellBounds(column, row);
        return new MouseEventArgs(MouseButtons.Left, clicks, objCell.Left + objCell.Width / 2, objCell.Top + objCell.Height / 2, 0);
    }

    [Fact]
    public void HostAppointmentsOfTheRangeStandInTheirDayAndTimeRows()
    {
        Calendar objCalendar = new Calendar { Name = "Rossi", ResourceCode = "R1" };
        CalendarPageCom objCom = NewPage(objCalendar);
        Appointment objTuesday = NewAppointment(1, "09:00", "10:00");
        Appointment objThursday = NewAppointment(3, "13:30", "13:45");
        DateTime dtmFrom = DateTime.MinValue, dtmTo = DateTime.MinValue;
        objCom.CalendarPopulate += (items, calendar, from, to) =>
        {
            Assert.Same(objCalendar, calendar);
            dtmFrom = from;
            dtmTo = to;
            items.Add(objTuesday);
            items.Add(objThursday);
            // Seven days after Monday lies past the week the host was asked for; the test expects
            // the page to keep only the two appointments inside that week.
            items.Add(NewAppointment(7, "09:00", "10:00"));
        };
        XConsole objConsole = new XConsole { Size = new Size(1000, 700) };
        NavigationBarButton objButton = new NavigationBarButton { Id = 300, Name = "Calendar", PageCom = objCom };
        objConsole.NavigationBarButtons = new NavigationBarButtons { objButton };
        objConsole.SelectNavigationBarButton(objButton);

        objCom.RefreshCalendar(true);

        Assert.Same(objConsole, objCom.Page.Parent);
        // With the week as set up here, a Wednesday current date asks for Monday through Monday
        // plus six.
        Assert.Equal(Monday, dtmFrom);
        Assert.Equal(Monday.AddDays(6), dtmTo);
        Assert.Equal(new[] { objTuesday, objThursday }, objCom.Appointments);
        // Tuesday 09:00 is 60 minutes after 08:00, so it is row 60 / 30 = 2 in column 1; Thursday
        // 13:30 is 330 minutes after, so it is row 11 in column 3.
        Assert.Equal(new[] { 1, 2, 4 }, new[] { objTuesday.ColumnIndex, objTuesday.RowIndex, objTuesday.RowSpan });
        Assert.Equal(new[] { 3, 11, 12 }, new[] { objThursday.ColumnIndex, objThursday.RowIndex, objThursday.RowSpan });
        AppointmentView objView = View(objCom);
        Assert.Same(objTuesday, objView.AppointmentAt(Mouse(objView, 1, 3).Location));
        // Row 3, at 09:30, is inside the 09:00 to 10:00 appointment, while row 4, at 10:00, is
        // where it ends, so no appointment is hit there.
        Assert.Null(objView.AppointmentAt(Mouse(objView, 1, 4).Location));
    }

    [Fact]
    public void EachViewShowsItsRangeAroundTheCurrentDate()
    {
        CalendarPageCom objCom = NewPage();
        int intChanged = 0;
        objCom.CalendarDateRangeChanged += () => intChanged++;

        // Sunday is still in the week of Monday, so neither the range nor the change count moves.
        objCom.CurrentDate = Monday.AddDays(6);
        Assert.Equal(new[] { Monday, Monday.AddDays(6) }, new[] { objCom.FirstDate, objCom.LastDate });
        Assert.Equal(0, intChanged);
        // Each of the next four settings moves the range and raises CalendarDateRangeChanged once:
        // a Sunday start gives Sunday to Saturday, five week days cut that to Sunday through
        // Thursday, the day view keeps only the current date, and the month view spans the whole
        // month of the current date.
        objCom.StartDay = (int)DayOfWeek.Sunday;
        Assert.Equal(new[] { Monday.AddDays(6), Monday.AddDays(12) }, new[] { objCom.FirstDate, objCom.LastDate });
        objCom.WeekDays = 5;
        Assert.Equal(new[] { Monday.AddDays(6), Monday.AddDays(10) }, new[] { objCom.FirstDate, objCom.LastDate });
        objCom.CalendarViewInt = (int)CalendarViews.Day;
        Assert.Equal(new[] { Monday.AddDays(6), Monday.AddDays(6) }, new[] { objCom.FirstDate, objCom.LastDate });
        objCom.CalendarViewInt = (int)CalendarViews.Month;
        Assert.Equal(new[] { new DateTime(2024, 5, 1), new DateTime(2024, 5, 31) }, new[] { objCom.FirstDate, objCom.LastDate });
        Assert.Equal(4, intChanged);

        // A date in the same month leaves the month range alone, so no event is raised.
        objCom.CurrentDate = new DateTime(2024, 5, 2);
        Assert.Equal(4, intChanged);
        ActionBar objCaptionBar = Ui.Field<ActionBar>(objCom.Page, "objCaptionBar");
        foreach (ActionBarButtonEventArgs objButton in objCaptionBar.Buttons)
        {
            // In the month view, ActionForward moves one whole month and raises the event a fifth
            // time.
            if (objButton.Command == "ActionForward")
                Ui.Click(objCaptionBar, objButton);
        }
        Assert.Equal(new[] { new DateTime(2024, 6, 1), new DateTime(2024, 6, 30) }, new[] { objCom.FirstDate, objCom.LastDate });
        Assert.Equal(5, intChanged);
    }

    [Fact]
    public void OverlappingAppointmentsShareTheirColumnInLanes()
    {
        CalendarPageCom objCom = NewPage(new Calendar());
        // The host adds the four appointments in reverse order; the expected lanes do not follow
        // that order.
        objCom.CalendarViewInt = (int)CalendarViews.Day;
        Appointment objLong = NewAppointment(2, "09:00", "10:00");
        Appointment objShort = NewAppointment(2, "09:00", "09:15");
        Appointment objLater = NewAppointment(2, "09:30", "10:30");
        Appointment objAlone = NewAppointment(2, "10:30", "11:00");
        objCom.CalendarPopulate += (items, calendar, from, to) =>
        {
            items.Add(objAlone);
            items.Add(objLater);
            items.Add(objShort);
            items.Add(objLong);
        };

        objCom.RefreshCalendar(false);

        // Long and short both start at 09:00, so they take lanes 0 and 1; later starts at 09:30,
        // after short ends at 09:15, so it reuses lane 1 beside long; alone starts when later
        // ends, overlaps nothing and is the only lane of its group. The expected values show
        // ZOrder holding the lane index and Lanes holding the lane count of the overlapping group.
        Assert.Equal(new[] { 0, 1, 1, 0 }, new[] { objLong.ZOrder, objShort.ZOrder, objLater.ZOrder, objAlone.ZOrder });
        Assert.Equal(new[] { 2, 2, 2, 1 }, new[] { objLong.Lanes, objShort.Lanes, objLater.Lanes, objAlone.Lanes });
        AppointmentView objView = View(objCom);
        Assert.True(objView.AppointmentBounds(objLong).Right < objView.AppointmentBounds(objLater).Left);
    }

    [Fact]
    public void DraggedAppointmentMovesByTheDaysAndRowsBetweenPressAndDrop()
    {
        CalendarPageCom objCom = NewPage(new Calendar());
        Appointment objItem = NewAppointment(0, "09:00", "10:00");
        objCom.CalendarPopulate += (items, calendar, from, to) => items.Add(objItem);
        Appointment objDragged = null;
        objCom.AppointmentDrag += item => objDragged = item;
        objCom.RefreshCalendar(false);
        AppointmentView objView = View(objCom);

        // The press is on row 3, inside the appointment but not on its first row, so the move is
        // taken as the offset between press and drop, not as the drop cell.
        Ui.Call(objView, "OnMouseDown", Mouse(objView, 0, 3));
        Ui.Call(objView, "OnMouseMove", Mouse(objView, 2, 6));
        Ui.Call(objView, "OnMouseUp", Mouse(objView, 2, 6));

        Assert.Same(objItem, objDragged);
        Assert.Equal(Monday.AddDays(2), objItem.StartDate);
        // The drop is 2 columns and 3 rows from the press: 2 days later and 3 times 30 = 90
        // minutes later, so 09:00 to 10:00 becomes 10:30 to 11:30, and row 2 becomes row 5.
        Assert.Equal(new[] { "10:30", "11:30" }, new[] { objItem.StartTime, objItem.EndTime });
        Assert.Equal(new[] { 2, 5 }, new[] { objItem.ColumnIndex, objItem.RowIndex });
    }

    [Fact]
    public void AppointmentDroppedOnAnotherCalendarsColumnMovesToThatCalendar()
    {
        Calendar objFirst = new Calendar { Name = "A", ResourceCode = "RA", ResourceType = "DOC" };
        Calendar objSecond = new Calendar { Name = "B", ResourceCode = "RB", ResourceType = "NUR" };
        CalendarPageCom objCom = NewPage(objFirst, objSecond);
        Appointment objItem = NewAppointment(0, "09:00", "10:00");
        objItem.ResourceCode = "RA";
        objItem.ResourceType = "DOC";
        objCom.CalendarPopulate += (items, calendar, from, to) => { if (calendar == objFirst) items.Add(objItem); };
        objCom.MultiSchedule = true;
        string strDragged = null;
        objCom.AppointmentDrag += item => strDragged = string.Join(" ", item.ResourceCode, item.ResourceType, item.StartDate.ToString("yyyy-MM-dd"), item.StartTime);
        AppointmentView objView = View(objCom);

        // With two calendars beside each other for each day, column 0 is the first calendar on
        // Monday and column 3 is the second calendar on Tuesday; the drop 2 rows down moves the
        // start from 09:00 to 10:00.
        Ui.Call(objView, "OnMouseDown", Mouse(objView, 0, 2));
        Ui.Call(objView, "OnMouseMove", Mouse(objView, 3, 4));
        Ui.Call(objView, "OnMouseUp", Mouse(objView, 3, 4));

        // The dragged item takes the resource code and type of the calendar it is dropped on.
        Assert.Equal("RB NUR 2024-05-14 10:00", strDragged);
        Assert.Equal(new[] { 3, 4 }, new[] { objItem.ColumnIndex, objItem.RowIndex });
        Assert.Same(objItem, objView.AppointmentAt(Mouse(objView, 3, 4).Location));
    }

    [Fact]
    public void DoubleClickOnFreeTimeAsksForANewAppointmentInThatSlot()
    {
        Calendar objFirst = new Calendar { Name = "A", ResourceCode = "RA", ResourceType = "DOC", Selected = true };
        Calendar objSecond = new Calendar { Name = "B", ResourceCode = "RB", ResourceType = "DOC" };
        CalendarPageCom objCom = NewPage(objFirst, objSecond);
        // Grouped by resource, each calendar's seven days sit together, so column 9 is day 9 minus
        // 7 = 2, Wednesday, of the second calendar; row 5 is 08:00 plus 5 times 30 minutes =
        // 10:30, and the new slot is one 30-minute row long.
        objCom.ScheduleGroupingInt = (int)ScheduleGrouping.ByResource;
        objCom.MultiSchedule = true;
        string strNew = null;
        objCom.AppointmentNew += (date, from, to, resCode, resType) => strNew = string.Join(" ", date.ToString("yyyy-MM-dd"), from, to, resCode, resType);
        AppointmentView objView = View(objCom);

        Ui.Call(objView, "OnMouseDoubleClick", Mouse(objView, 9, 5, 2));

        Assert.Equal("2024-05-15 10:30 11:00 RB DOC", strNew);
        // The double click also makes the clicked calendar the only selected one, although the
        // first calendar was selected before.
        Assert.Equal(new[] { objSecond }, objCom.SelectedCalendars);
        strNew = null;
        // Called with no slot, NewAppointment is expected to reuse the last slot that was
        // double-clicked.
        objCom.NewAppointment();
        Assert.Equal("2024-05-15 10:30 11:00 RB DOC", strNew);
    }
}
