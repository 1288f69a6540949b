/*
 * Declares the IDispatch event interface that COM hosts implement to receive the calendar page's
 * nine events, from populating appointments to toolbar clicks.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// COM event source of <see cref="CalendarPageCom"/> class.
    /// </summary>
    [Guid("C3A6E2F9-7D41-4B8E-9A5C-4E8F0B2D6C07"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICalendarPageEvents
    {
        /// <summary>
        /// Late-bound sinks are matched by these DispIds, so each number must stay fixed and
        /// unique.
        /// </summary>
        [DispId(1)]
        void CalendarPopulate(Appointments items, Calendar item, DateTime dateFrom, DateTime dateTo);
        /// <summary>
        /// The slot's times arrive as strings next to a DateTime date, along with the resource's
        /// code and type.
        /// </summary>
        [DispId(2)]
        void AppointmentNew(DateTime currentDate, string timeFrom, string timeTo, string resCode, string resType);
        [DispId(3)]
        void AppointmentEdit(Appointment item);
        [DispId(4)]
        void AppointmentDelete(Appointment item);
        [DispId(5)]
        void AppointmentDrag(Appointment item);
        [DispId(6)]
        void AppointmentTipActivate(Appointment item);
        [DispId(7)]
        void CalendarDateRangeChanged();
        [DispId(8)]
        void CalendarToolBarPopulate();
        [DispId(9)]
        void CalendarToolBarButtonClick(int actionId);
    }
}
