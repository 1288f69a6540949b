/*
 * COM-visible contract for the print preview page: close and full-screen flags and one calendar
 * printing command.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="PrintPreviewPageCom"/> class.
    /// </summary> 
    [Guid("66B767B3-5BB2-4a25-8DA1-A01E49C09DB8"), ComVisible(true)]
    public interface IPrintPreviewPage
    {
        bool EnableClose { get; set; }
        bool FullScreen { get; set; }

        void PrintCalendar(Calendars calendars, Appointments appointments, NavigationListItems todoList, DateTime dateFrom, DateTime dateTo, String timeFrom, String timeTo, Int32 timeScale,
			Int32 calendarGrouping = 0, Int32 format = 0, Int32 orientation = 0, Int32 copies = 1, Boolean preview = false, Boolean showPrintDialog = true, Boolean drawTodo = false, Boolean drawPhoto = false, Boolean drawColors = true,
			string printerName = "", string footerText = "", String footerNote = "", string fontName = "", Int32 fontSize = 8);
    }
}
